using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace Galtania.Silverlight.Extensions.Controls
{
    /// <summary>
    /// An items control with an embedded drop down for adding new items.
    /// </summary>
    [TemplatePart(Name = "itmNew", Type = typeof(ListSelectionItem))]
    [TemplatePart(Name = "elmDragCue", Type = typeof(FrameworkElement))]
    public class ListSelectionControl : ItemsControl
    {
        #region Public Fields (8) 

        /// <summary>
        /// Enumerates an IEnumerable collection of items.
        /// </summary>
        public static readonly DependencyProperty AllItemsProperty =
            DependencyProperty.Register(
                "AllItems",
                typeof(IEnumerable),
                typeof(ListSelectionControl),
                new PropertyMetadata(OnAllItemsChanged));

        /// <summary>
        /// Enumerates available items.
        /// </summary>
        public static readonly DependencyProperty AvailableItemsProperty =
            DependencyProperty.Register(
                "AvailableItems",
                typeof(IEnumerable),
                typeof(ListSelectionControl),
                new PropertyMetadata(null));

        /// <summary>
        /// Specifies the content of the default button.
        /// </summary>
        public static readonly DependencyProperty DefaultButtonContentProperty =
            DependencyProperty.Register(
                "DefaultButtonContent",
                typeof(object),
                typeof(ListSelectionControl),
                new PropertyMetadata(null));

        /// <summary>
        /// Specifies whether or not the default button is visible.
        /// </summary>
        public static readonly DependencyProperty DefaultButtonVisibilityProperty =
            DependencyProperty.Register(
                "DefaultButtonVisibility",
                typeof(Visibility),
                typeof(ListSelectionControl),
                new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Specifies the width of the dropdown window.
        /// </summary>
        public static readonly DependencyProperty DropDownWidthProperty =
            DependencyProperty.Register(
                "DropDownWidth",
                typeof(double),
                typeof(ListSelectionControl),
                new PropertyMetadata(double.NaN));

        /// <summary>
        /// Gets whether or not there are available items.
        /// </summary>
        public static readonly DependencyProperty HasAvailableItemsProperty =
            DependencyProperty.Register(
                "HasAvailableItems",
                typeof(bool),
                typeof(ListSelectionControl),
                new PropertyMetadata(false));

        /// <summary>
        /// Gets whether or not to allow filtering on the selected items.
        /// </summary>
        public static readonly DependencyProperty IsFilterEnabledProperty =
            DependencyProperty.Register(
                "IsFilterEnabled",
                typeof(bool),
                typeof(ListSelectionControl),
                new PropertyMetadata(false));

        /// <summary>
        /// Specifies the item template to use for the selected items.
        /// </summary>
        public static readonly DependencyProperty SelectedItemTemplateProperty =
            DependencyProperty.Register(
                "SelectedItemTemplate",
                typeof(DataTemplate),
                typeof(ListSelectionControl),
                new PropertyMetadata(null));

        #endregion Public Fields 

        #region Fields (2) 

        private FrameworkElement elmDragCue;
        private ListSelectionItem itmNew;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Creates a new instance of the ListSelectionControl.
        /// </summary>
        public ListSelectionControl()
        {
            DefaultStyleKey = typeof(ListSelectionControl);
        }

        #endregion Constructors 

        #region Public Events (3) 

        /// <summary>
        /// Occurs when the default button is clicked.
        /// </summary>
        public event EventHandler<ItemEventArgs> DefaultButtonClicked;

        /// <summary>
        /// Occurs when an item is being changed.
        /// </summary>
        public event EventHandler<ItemChangingEventArgs> ChangingItem;

        /// <summary>
        /// Occurs while the AvailableItems property is being updated.
        /// </summary>
        public event EventHandler<UpdatingAvailableItemEventArgs> UpdatingAvailableItems;

        #endregion Public Events 

        #region Public Properties (9) 

        /// <summary>
        /// Gets or sets all items that may be selected.
        /// </summary>
        public IEnumerable AllItems
        {
            get { return (IEnumerable)GetValue(AllItemsProperty); }
            set { SetValue(AllItemsProperty, value); }
        }

        /// <summary>
        /// Gets whether or not there are available items.
        /// </summary>
        public bool HasAvailableItems
        {
            get { return (bool)GetValue(HasAvailableItemsProperty); }
            private set { SetValue(HasAvailableItemsProperty, value); }
        }

        /// <summary>
        /// Gets the items available to be added to the collection.
        /// </summary>
        public IList AvailableItems
        {
            get { return (IList)GetValue(AvailableItemsProperty); }
            private set { SetValue(AvailableItemsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the default button content.
        /// </summary>
        public object DefaultButtonContent
        {
            get { return GetValue(DefaultButtonContentProperty); }
            set { SetValue(DefaultButtonContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the default button visibility.
        /// </summary>
        public Visibility DefaultButtonVisibility
        {
            get { return (Visibility)GetValue(DefaultButtonVisibilityProperty); }
            set { SetValue(DefaultButtonVisibilityProperty, value); }
        }

        /// <summary>
        /// Gets or sets the width of the dropdown window.
        /// </summary>
        public double DropDownWidth
        {
            get { return (double)GetValue(DropDownWidthProperty); }
            set { SetValue(DropDownWidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether or not the control should allow filtering of the items.
        /// </summary>
        public bool IsFilterEnabled
        {
            get { return (bool)GetValue(IsFilterEnabledProperty); }
            set { SetValue(IsFilterEnabledProperty, value); }
        }

        /// <summary>
        /// Gets the wrapped items control's item source.
        /// </summary>
        public IList ListItemsSource
        {
            get { return ItemsSource as IList; }
        }

        /// <summary>
        /// Gets or sets the item template to display selected items.
        /// </summary>
        public DataTemplate SelectedItemTemplate
        {
            get { return (DataTemplate)GetValue(SelectedItemTemplateProperty); }
            set { SetValue(SelectedItemTemplateProperty, value); }
        }


        #endregion Public Properties 

        #region Public Methods (1) 

        /// <summary>
        /// Replaces an item at the specified index.
        /// </summary>
        /// <param name="itemIndex">The index at which to replace the value.</param>
        /// <param name="newValue">The new item value.</param>
        public void Replace(int itemIndex, object newValue)
        {
            var args = new ItemChangingEventArgs(itemIndex, newValue);
            ChangingItem.RaiseEvent(this, args);

            if (itemIndex == -1)
            {
                itmNew.Content = null;
                itmNew.CloseDropDown();
                ListItemsSource.Add(args.NewValue);
            }
            else
            {
                ListItemsSource[itemIndex] = args.NewValue;
            }
        }

        #endregion Public Methods 

        #region Protected Methods (2) 

        /// <summary>
        /// Creates an instance of a child container.
        /// </summary>
        /// <returns>The child container instance.</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ListSelectionItem();
        }

        /// <summary>
        /// Called whenever the control's items change.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            UpdateAvailableItems();
        }

        #endregion Protected Methods 

        #region Public Methods (1) 

        /// <summary>
        /// Applies the control's template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            itmNew = (ListSelectionItem)GetTemplateChild("itmNew");
            elmDragCue = (FrameworkElement)GetTemplateChild("elmDragCue");

            ApplyBindings(itmNew);
            itmNew.SetBinding(
                IsEnabledProperty,
                new Binding("HasAvailableItems")
                {
                    Source = this,
                });

            itmNew.SelectionControl = this;

            AddHandler(RadDropDownButton.DropDownClosedEvent, new RoutedEventHandler(OnDropDownClosed));
            AddHandler(Button.ClickEvent, new RoutedEventHandler(OnClicked));
        }

        #endregion Public Methods 

        #region Event Handling (4) 

        private void OnDropDownClosed(object sender, RoutedEventArgs e)
        {
            Focus();
        }

        private void OnAllItemsChanged()
        {
            UpdateAvailableItems();
        }

        private void OnClicked(object sender, RoutedEventArgs e)
        {
            var element = e.OriginalSource as FrameworkElement;
            if (element != null)
            {
                // If either the list button or one of its children is clicked,
                // focus the control (so that the keyboard can be used to search.)
                if (element is RadDropDownButton || element.ParentOfType<RadDropDownButton>() != null)
                    Focus();
            }
        }

        /// <summary>
        /// Occurs whenever a key is released.
        /// </summary>
        /// <param name="args">Event arguments.</param>
        protected override void OnKeyUp(KeyEventArgs args)
        {
            if (args.Key == Key.Back)
            {
                if (Items.Count > 0)
                    ListItemsSource.RemoveAt(Items.Count - 1);
            }
            else
            {
                // The virtual key code of a letter or digit key is its upper case ASCII character.
                var ch = (char)KeyInterop.VirtualKeyFromKey(args.Key);
                if (IsFilterEnabled && (char.IsAsciiLetterUpper(ch) || char.IsAsciiDigit(ch)))
                {
                    // Convert the character to lower case if shift is not down and it's a letter.
                    if (!Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) && char.IsUpper(ch))
                        ch = char.ToLower(ch, CultureInfo.CurrentCulture);

                    itmNew.OpenWithFilter(ch.ToString());
                }
            }

            base.OnKeyUp(args);
        }

        #endregion Event Handling 

        #region Methods (11) 

        private void ApplyBindings(ListSelectionItem selectionItem)
        {
            // Set up all property bindings.
            var bindingTarget = SelectedItemTemplate != null ? SelectedItemTemplateProperty : ItemTemplateProperty;
            selectionItem.SetBinding(
                ListSelectionItem.ContentTemplateProperty,
                new Binding
                {
                    Path = new PropertyPath(bindingTarget),
                    Source = this,
                });

            selectionItem.SetBinding(
                ListSelectionItem.ItemTemplateProperty,
                new Binding
                {
                    Path = new PropertyPath(ItemTemplateProperty),
                    Source = this,
                });

            selectionItem.SetBinding(
                ListSelectionItem.DefaultButtonVisibilityProperty,
                new Binding
                {
                    Path = new PropertyPath(DefaultButtonVisibilityProperty),
                    Source = this,
                });

            selectionItem.SetBinding(
                ListSelectionItem.DefaultButtonContentProperty,
                new Binding
                {
                    Path = new PropertyPath(DefaultButtonContentProperty),
                    Source = this,
                });
            
            selectionItem.SetBinding(
                ListSelectionItem.IsFilterEnabledProperty,
                new Binding
                {
                    Path = new PropertyPath(IsFilterEnabledProperty),
                    Source = this,
                });

            selectionItem.SetBinding(
                ListSelectionItem.DropDownWidthProperty,
                new Binding
                {
                    Path = new PropertyPath(DropDownWidthProperty),
                    Source = this,
                });

            selectionItem.SetBinding(
                TextSearch.TextPathProperty,
                new Binding
                {
                    Path = new PropertyPath(TextSearch.TextPathProperty),
                    Source = this,
                });
        }

        private static void OnAllItemsChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ListSelectionControl)o).OnAllItemsChanged();
        }

        private void UpdateAvailableItems()
        {
            IEnumerable<Object> availableItems = null;
            if (AllItems != null)
            {
                availableItems = AllItems.Cast<Object>();
                if (Items.Count > 0)
                {
                    // Check to see if client code wants to customize the set of available items.
                    var args = new UpdatingAvailableItemEventArgs(
                        availableItems.Except(((IEnumerable)Items).Cast<Object>()));
                    UpdatingAvailableItems.RaiseEvent(this, args);
                    availableItems = args.NewAvailableItems;
                }
                availableItems = availableItems.ToArray();
            }

            AvailableItems = availableItems as IList;
            HasAvailableItems = AvailableItems != null && AvailableItems.Count > 0;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, Object item)
        {
            base.PrepareContainerForItemOverride(element, item);

            // Set up all property bindings.
            var selectionItem = (ListSelectionItem)element;
            ApplyBindings(selectionItem);

            // Set properties.
            selectionItem.Content = item;
            selectionItem.SelectionControl = this;
        }

        protected override void ClearContainerForItemOverride(DependencyObject element, Object item)
        {
            base.ClearContainerForItemOverride(element, item);

            var selectionItem = (ListSelectionItem)element;
            selectionItem.ClearValue(ListSelectionItem.ContentTemplateProperty);
            selectionItem.ClearValue(ListSelectionItem.DefaultButtonVisibilityProperty);
            selectionItem.ClearValue(ListSelectionItem.DefaultButtonContentProperty);
            selectionItem.ClearValue(ListSelectionItem.IsFilterEnabledProperty);
            selectionItem.ClearValue(TextSearch.TextPathProperty);

            // Only the new item should have a reference to the control, so ensure that
            // other items release their references.
            selectionItem.SelectionControl = null;
            selectionItem.Content = null;
        }

        internal void Remove(ListSelectionItem selectionItem)
        {
            if (selectionItem == itmNew)
                return;

            var itemIndex = ItemContainerGenerator.IndexFromContainer(selectionItem);
            ListItemsSource.RemoveAt(itemIndex);
        }

        internal void Replace(ListSelectionItem selectionItem, Object newValue)
        {
            if (selectionItem == itmNew)
            {
                Replace(-1, newValue);
                return;
            }

            var index = ItemContainerGenerator.IndexFromContainer(selectionItem);
            Replace(index, newValue);
        }

        internal void Move(ListSelectionItem selectionItem, int insertionIndex)
        {
            var itemIndex = ItemContainerGenerator.IndexFromContainer(selectionItem);
            var newIndex = insertionIndex;
            if (insertionIndex > itemIndex)
                newIndex--;

            var item = ListItemsSource[itemIndex];

            ListItemsSource.RemoveAt(itemIndex);
            ListItemsSource.Insert(newIndex, item);
        }

        internal void OnDefaultItemClicked(ListSelectionItem selectionItem)
        {
            var args = selectionItem == itmNew
                ? new ItemEventArgs(-1)
                : new ItemEventArgs(ItemContainerGenerator.IndexFromContainer(selectionItem));

            DefaultButtonClicked.RaiseEvent(this, args);
        }

        internal void SetDragCue(int insertionIndex)
        {
            if (insertionIndex != -1)
            {
                var itemIndex = insertionIndex >= ListItemsSource.Count
                    ? ListItemsSource.Count - 1
                    : insertionIndex;

                var item = (ListSelectionItem)ItemContainerGenerator.ContainerFromIndex(itemIndex);
                var xOffset = insertionIndex > itemIndex
                    ? (item.ActualWidth + 1.5)
                    : -3.5;

                var position = new Point(xOffset, 0);
                position = item.TransformToVisual(this).Transform(position);

                elmDragCue.Margin = new Thickness(position.X, 0, 0, 0);
                elmDragCue.Visibility = Visibility.Visible;
            }
            else
            {
                elmDragCue.Visibility = Visibility.Collapsed;
            }
        }

        internal bool IsNewItem(ListSelectionItem selectionItem)
        {
            return selectionItem == itmNew;
        }

        #endregion Methods 
    }

    /// <summary>
    /// Event arguments for availability events.
    /// </summary>
    public class UpdatingAvailableItemEventArgs : EventArgs
    {
        #region Public Properties (1) 

        /// <summary>
        /// The new selection of available items.
        /// </summary>
        public IEnumerable<Object> NewAvailableItems { get; set; }

        #endregion Public Properties 

        #region Constructors (1) 

        /// <summary>
        /// Creates a new instance of the UpdatingAvailableItemEventArgs.
        /// </summary>
        public UpdatingAvailableItemEventArgs(IEnumerable<Object> newAvailableItems)
        {
            NewAvailableItems = newAvailableItems;
        }

        #endregion Constructors 
    }

    /// <summary>
    /// Event arguments for the ListSelectionControl.
    /// </summary>
    public class ItemEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of the ItemEventArgs.
        /// </summary>
        public ItemEventArgs(Int32 itemIndex)
        {
            ItemIndex = itemIndex;
        }

        #region Public Properties (1) 

        /// <summary>
        /// The index of the item involved in the event.
        /// </summary>
        public Int32 ItemIndex { get; private set; }

        #endregion Public Properties 
    }

    /// <summary>
    /// Event arguments for the ChangingItem event.
    /// </summary>
    public class ItemChangingEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of the ItemChangingEventArgs.
        /// </summary>
        public ItemChangingEventArgs(Int32 itemIndex, Object newValue)
        {
            ItemIndex = itemIndex;
            NewValue = newValue;
        }

        #region Public Properties (2) 

        /// <summary>
        /// Gets the index of the item being changed.
        /// </summary>
        public Int32 ItemIndex { get; private set; }

        /// <summary>
        /// Gets or sets the new item value.
        /// </summary>
        public Object NewValue { get; set; }

        #endregion Public Properties 
    }
}

/*
 * Implements one entry of a list-picking control: its Content is the chosen value, and a drop-down
 * lists the owner's AvailableItems, optionally narrowed by FilterText. Picking an entry sets
 * Content, the delete button sets it to null, and OnContentChanged passes both changes to the
 * owning SelectionControl as a Replace or a Remove. The drop-down's list is rebuilt each time it
 * opens and cleared when it closes, and its key, mouse and close handlers are attached and
 * detached in the same pairs. Drag-and-drop lets an entry be dropped beside another, with
 * GetInsertionIndex choosing the target slot for the owner's Move and SetDragCue calls.
 * SelectionControl must be set before the template is applied, because OnApplyTemplate reads it
 * without a null check.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using System.Collections;
using System.Collections.Specialized;
using Galtania.Framework.Windows.MVVM;
using Galtania.Silverlight.Extensions.TypeExtensions;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;

namespace Galtania.Silverlight.Extensions.Controls
{
    [TemplatePart(Name = "pnlDropDownRoot", Type = typeof(Panel))]
    [TemplatePart(Name = "btnDropDown", Type = typeof(RadDropDownButton))]
    [TemplatePart(Name = "btnDefault", Type = typeof(Button))]
    [TemplatePart(Name = "btnDelete", Type = typeof(Button))]
    [TemplatePart(Name = "tbFilter", Type = typeof(TextBox))]
    [TemplatePart(Name = "lstAvailableItems", Type = typeof(ListBox))]
    public class ListSelectionItem : ContentControl
    {
        #region Members

        private RadDropDownButton btnDropDown;
        private Button btnDelete;
        private Button btnDefault;
        private Panel pnlDropDownRoot;
        private TextBox tbFilter;
        private ListBox lstAvailableItems;

        /// <summary>
        /// Cached accessor that reads the TextSearch text path from a drop-down item.
        /// OnFilterTextChanged clears it on every new filter text, and the first item the filter
        /// sees rebuilds it from that item's runtime type.
        /// </summary>
        private Func<object, object> _FilterFunction;
        #endregion

        #region Constructor

        public ListSelectionItem()
        {
            this.DefaultStyleKey = typeof(ListSelectionItem);
        }
        #endregion

        #region DropDownWidth Dependency Property

        /// <summary>
        /// Registers a dependency property as backing store for the DropDownWidth property.
        /// </summary>
        /// <remarks>
        /// This property allows explicit specification of the drop down width. If not set dle
        /// value is specified the width of the drop down will match the width of the drop
        /// down button.
        /// </remarks>
        public static readonly DependencyProperty DropDownWidthProperty =
            DependencyProperty.Register("DropDownWidth", typeof(double), typeof(ListSelectionItem), new PropertyMetadata(Double.NaN));

        public double DropDownWidth
        {
            get
            {
                return (double)this.GetValue(ListSelectionItem.DropDownWidthProperty);
            }
            set
            {
                this.SetValue(ListSelectionItem.DropDownWidthProperty, value);
            }
        }
        #endregion

        #region DefaultButtonContent Dependency Property

        /// <summary>
        /// Registers a dependency property as backing store for the DefaultButtonContent property.
        /// </summary>
        /// <remarks>
        /// This is the content of the Make Default button.
        /// </remarks>
        public static readonly DependencyProperty DefaultButtonContentProperty =
            DependencyProperty.Register("DefaultButtonContent", typeof(Object), typeof(ListSelectionItem), new PropertyMetadata(null));

        public object DefaultButtonContent
        {
            get
            {
                return this.GetValue(ListSelectionItem.DefaultButtonContentProperty);
            }
            set
            {
                this.SetValue(ListSelectionItem.DefaultButtonContentProperty, value);
            }
        }
        #endregion

        #region DefaultButtonVisibility Dependency Property

        /// <summary>
        /// Registers a dependency property as backing store for the DefaultButtonVisibility property.
        /// </summary>
        /// <remarks>
        /// Determines whether or not the Make Default button is visibile.
        /// </remarks>
        public static readonly DependencyProperty DefaultButtonVisibilityProperty =
            DependencyProperty.Register("DefaultButtonVisibility", typeof(Visibility), typeof(ListSelectionItem), new PropertyMetadata(Visibility.Collapsed));

        public Visibility DefaultButtonVisibility
        {
            get
            {
                return (Visibility)this.GetValue(ListSelectionItem.DefaultButtonVisibilityProperty);
            }
            set
            {
                this.SetValue(ListSelectionItem.DefaultButtonVisibilityProperty, value);
            }
        }
        #endregion

        #region DeleteButtonVisibility Dependency Property

        /// <summary>
        /// Registers a dependency property as backing store for the DeleteButtonVisibility property.
        /// </summary>
        /// <remarks>
        /// Determines whether or not the Delete button is visibile.
        /// </remarks>
        public static readonly DependencyProperty DeleteButtonVisibilityProperty =
            DependencyProperty.Register("DeleteButtonVisibility", typeof(Visibility), typeof(ListSelectionItem), new PropertyMetadata(Visibility.Visible));

        public Visibility DeleteButtonVisibility
        {
            get
            {
                return (Visibility)this.GetValue(ListSelectionItem.DeleteButtonVisibilityProperty);
            }
            set
            {
                this.SetValue(ListSelectionItem.DeleteButtonVisibilityProperty, value);
            }
        }
        #endregion

        #region ItemTemplate Dependency Property

        /// <summary>
        /// Registers a dependency property as backing store for the ItemTemplate property.
        /// </summary>
        /// <remarks>
        /// Specifies the DataTemplate to use when rendering the item in the ListBox drop down.
        /// </remarks>
        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ListSelectionItem), new PropertyMetadata(null));

        public DataTemplate ItemTemplate
        {
            get
            {
                return (DataTemplate)this.GetValue(ListSelectionItem.ItemTemplateProperty);
            }
            set
            {
                this.SetValue(ListSelectionItem.ItemTemplateProperty, value);
            }
        }
        #endregion

        #region IsFilterEnabled Dependency Property

        /// <summary>
        /// Registers a dependency property as backing store for the IsFilterEnabled property.
        /// </summary>
        /// <remarks>
        /// Specifies whether or not to display the filter TextBox in the drop down.
        /// </remarks>
        public static readonly DependencyProperty IsFilterEnabledProperty =
            DependencyProperty.Register("IsFilterEnabled", typeof(bool), typeof(ListSelectionItem), new PropertyMetadata(false));

        public bool IsFilterEnabled
        {
            get
            {
                return (bool)this.GetValue(ListSelectionItem.IsFilterEnabledProperty);
            }
            set
            {
                this.SetValue(ListSelectionItem.IsFilterEnabledProperty, value);
            }
        }
        #endregion

        #region FilterText Dependency Property

        /// <summary>
        /// Registers a dependency property as backing store for the FilterText property.
        /// </summary>
        /// <remarks>
        /// The text in the filter TextBox. This can be used to filter the drop down.
        /// </remarks>
        public static readonly DependencyProperty FilterTextProperty =
            DependencyProperty.Register("FilterText", typeof(string), typeof(ListSelectionItem), new PropertyMetadata(string.Empty, OnFilterTextChanged));

        public string FilterText
        {
            get
            {
                return (string)this.GetValue(ListSelectionItem.FilterTextProperty);
            }
            set
            {
                this.SetValue(ListSelectionItem.FilterTextProperty, value);
            }
        }

        private static void OnFilterTextChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ListSelectionItem)o).OnFilterTextChanged();
        }

        /// <summary>
        /// Swaps the Filter delegate on the FilterableList, which is only present while the
        /// drop-down is open with filtering on; otherwise nothing happens. An empty or null text
        /// removes the filter so every available item shows. Any other text keeps items whose
        /// text-path value is a string containing the text, ignoring case. For example, "ab" keeps
        /// "Cab" and "ABC" but drops "Cba" and any item whose value is not a string.
        /// </summary>
        private void OnFilterTextChanged()
        {
            var list = lstAvailableItems.ItemsSource as FilterableList;
            if (list != null)
            {
                string filterText = FilterText;
                if (string.IsNullOrEmpty(filterText))
                {
                    list.Filter = null;
                }
                else
                {
                    // Reset before the new delegate is assigned, so the accessor is built again on
                    // the next pass rather than reused from an earlier filter.
                    _FilterFunction = null;
                    list.Filter = item =>
                    {
                        if (_FilterFunction == null)
                        {
                            var textPath = TextSearch.GetTextPath(this);
                            // The accessor is built from the first filtered item's type and then
                            // used for all later items, so every item is assumed to share a type
                            // with that property.
                            _FilterFunction = item.GetType().GetUntypedPropertyAccessor(textPath);
                        }
                        var value = _FilterFunction(item) as string;
                        return value != null && value.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) != -1;
                    };
                }

                // After the contents change, the list is scrolled back to the top so the first
                // match is in view.
                var scrollViewer = this.lstAvailableItems.FindChildByType<ScrollViewer>();
                if (scrollViewer != null)
                {
                    scrollViewer.ScrollToTop();
                }
            }
        }
        #endregion

        #region OpenWithFilter

        /// <summary>
        /// Opens the drop-down with the filter box already holding the given text and focused. The
        /// caret is placed after the text so further typing extends it. filterText must be non-null
        /// because its Length is read. Nothing happens until the template has supplied both the
        /// drop-down button and the filter box.
        /// </summary>
        internal void OpenWithFilter(string filterText)
        {
            if (btnDropDown != null && tbFilter != null)
            {
                // Set before opening. The list has no FilterableList yet at this point, so this
                // only stores the text in the property; the open handler then applies it.
                FilterText = filterText;

                btnDropDown.IsOpen = true;

                tbFilter.Focus();
                tbFilter.Select(filterText.Length, 0);
            }
        }
        #endregion

        #region OnApplyTemplate

        /// <summary>
        /// Called when the visual styling of the ListSelectionItem changes.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Template parts are looked up by name, and any part may be absent. Most uses below
            // check for null, but the drop-down handlers use pnlDropDownRoot, lstAvailableItems
            // and btnDelete directly once the drop-down opens.
            pnlDropDownRoot = (Panel)GetTemplateChild("pnlDropDownRoot");
            btnDropDown = (RadDropDownButton)GetTemplateChild("btnDropDown");
            btnDelete = (Button)GetTemplateChild("btnDelete");
            btnDefault = (Button)GetTemplateChild("btnDefault");
            lstAvailableItems = (ListBox)GetTemplateChild("lstAvailableItems");
            tbFilter = (TextBox)GetTemplateChild("tbFilter");

            if (btnDropDown != null)
            {
                btnDropDown.DropDownOpened += btnDropDown_DropDownOpened;
                // The open arrow is hidden when the owner has no AvailableItems collection at all.
                // An empty but non-null collection still shows it.
                btnDropDown.DropDownIndicatorVisibility = (SelectionControl.AvailableItems != null) ? Visibility.Visible : Visibility.Collapsed;
            }

            if (btnDelete != null)
            {
                btnDelete.Click += btnDelete_Click;
            }

            if (btnDefault != null)
            {
                btnDefault.Click += btnDefault_Click;
            }

            // Support drag/drop behavior
            if (SelectionControl.IsNewItem(this) == false)
            {
                // handledEventsToo is true so the press is seen even when a child such as a button
                // has already handled it.
                this.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(OnMouseLeftButtonDown), true);

                // Only entries the owner does not report as its new item are wired for
                // drag-and-drop, so that entry can be neither dragged nor dropped onto.
                this.AllowDrop = true;
                DragDropManager.AddDragOverHandler(this, OnDragOver);
                DragDropManager.AddDropHandler(this, OnDrop);
                DragDropManager.AddDragLeaveHandler(this, OnDragLeave);
                DragDropManager.AddDragInitializeHandler(this, OnDragInitialize);
                DragDropManager.AddDragDropCompletedHandler(this, OnDragDropCompleted);
                DragDropManager.SetAllowDrag(this, true);
            }
        }

        /// <summary>
        /// Starts a short watch for a drag. The next MouseMove or left button up, whichever comes
        /// first, removes both handlers again.
        /// </summary>
        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Track mouse movements if we think a drag operation is starting
            this.MouseMove += OnMouseMove;
            this.AddHandler(MouseLeftButtonUpEvent, new MouseButtonEventHandler(OnMouseLeftButtonUp), true);
        }

        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // if we get here, no drag operation happened, so unregister the mouse move and mouse up handlers
            this.MouseMove -= OnMouseMove;
            this.RemoveHandler(MouseLeftButtonUpEvent, new MouseButtonEventHandler(OnMouseLeftButtonUp));
        }

        /// <summary>
        /// The first move after a press is taken as the start of a drag. The entry takes focus, and
        /// both temporary handlers are removed so only one move is handled.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // A drag operation has began, so set focus to this item because it is being dragged.
            this.MouseMove -= OnMouseMove;           
            this.RemoveHandler(MouseLeftButtonUpEvent, new MouseButtonEventHandler(OnMouseLeftButtonUp));
            this.Focus();
        }

        /// <summary>
        /// Runs on the dragged entry when the operation ends, whether or not it was dropped, and
        /// clears the cue with -1.
        /// </summary>
        private void OnDragDropCompleted(object sender, DragDropCompletedEventArgs e)
        {
            if (SelectionControl != null)
            {
                SelectionControl.SetDragCue(-1);
            }
        }

        /// <summary>
        /// The drag visual is a half-transparent drop-down button showing this entry's content,
        /// offset from the pointer. For example, a press at X=30 on a 100-wide entry gives an
        /// offset X of 30 - 50 = -20, and Y is the press Y plus 5. The dragged entry itself is
        /// passed as the data, which GetInsertionIndex and OnDrop later cast back.
        /// </summary>
        private void OnDragInitialize(object sender, DragInitializeEventArgs e)
        {
            e.DragVisualOffset = new Point(e.RelativeStartPoint.X - ActualWidth / 2, e.RelativeStartPoint.Y + 5);

            e.DragVisual = new RadDropDownButton
            {
                Content = this.Content,
                ContentTemplate = this.ContentTemplate,
                Opacity = 0.50
            };
            e.AllowedEffects = DragDropEffects.Move;
            e.Data = sender;
        }

        private void OnDragLeave(object sender, DragEventArgs e)
        {
            SelectionControl.SetDragCue(-1);
        }

        /// <summary>
        /// Recomputes the slot on every move so the cue follows the pointer. A slot of -1 both
        /// refuses the drop and clears the cue.
        /// </summary>
        private void OnDragOver(object sender, DragEventArgs e)
        {
            var insertionIndex = GetInsertionIndex(e);
            if (insertionIndex != -1)
            {
                e.Effects = e.AllowedEffects | DragDropEffects.Move;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
            SelectionControl.SetDragCue(insertionIndex);
            e.Handled = true;
        }

        /// <summary>
        /// Recomputes the slot at drop time rather than trusting the last DragOver. It then asks
        /// the owner to move the dragged entry and clears the cue.
        /// </summary>
        private void OnDrop(object sender, DragEventArgs e)
        {
            var insertionIndex = GetInsertionIndex(e);
            if (insertionIndex != -1)
            {
                var control = this.SelectionControl;

                // Move the dragged item into its new place.
                control.Move((ListSelectionItem)e.Data, insertionIndex);

                // Remove the cue line.
                control.SetDragCue(-1);
                e.Effects = e.AllowedEffects | DragDropEffects.Move;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Returns the owner's index at which the dragged entry should be inserted, or -1 when no
        /// move applies. The index is counted with the dragged entry still in its old place, so a
        /// slot after the source is one higher than the entry's final index. Sources that are not
        /// ListSelectionItems, the target itself, and entries the owner's generator does not know
        /// are refused.
        /// </summary>
        private int GetInsertionIndex(DragEventArgs e)
        {
            var dropTarget = this;
            var dragSource = e.Data as ListSelectionItem;

            if (dragSource == null || dragSource == dropTarget)
            {
                // Not a drag source from this control, don't allow a drop.
                return -1;
            }

            // Where are we coming from?
            var dragSourceIndex = SelectionControl.ItemContainerGenerator.IndexFromContainer(dragSource);
            if (dragSourceIndex == -1)
            {
                // container was not found
                return -1;
            }

            var dropTargetIndex = SelectionControl.ItemContainerGenerator.IndexFromContainer(dropTarget);
            if (dropTargetIndex == -1)
            {
                // container was not found
                return -1;
            }

            // A direct right-hand neighbour always means "after it". For example, with the source
            // at 2 and the target at 3 the result is 4, which leaves the source just past the
            // target.
            if (dropTargetIndex == dragSourceIndex + 1)
	        {
            	dropTargetIndex += 1;
	        }
            else if (dropTargetIndex == dragSourceIndex - 1)
	        {
                // Nothing to do -- dropTargetIndex is already correct.
            }
            else if (e.GetPosition(dropTarget).X > dropTarget.ActualWidth/2)
            {
                dropTargetIndex += 1;
            }
            
            // Refuses a slot that would leave the entry where it already is. A slot above the
            // source is first lowered by one to undo the source's own removal.
            if (dragSourceIndex == (dropTargetIndex - (dropTargetIndex > dragSourceIndex ? 1 : 0)))
            {
                // Nothing to do.
                return -1;
            }

            return dropTargetIndex;
        }

        private void btnDefault_Click(object sender, RoutedEventArgs e)
        {
            if (SelectionControl != null)
            {
                SelectionControl.OnDefaultItemClicked(this);
            }
        }

        /// <summary>
        /// Closes without other checks, so btnDropDown must already exist from the template.
        /// </summary>
        internal void CloseDropDown()
        {
            btnDropDown.IsOpen = false;
        }

        /// <summary>
        /// Clearing Content is the whole delete. OnContentChanged then asks the owner to Remove
        /// this entry.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            Content = null;
        }
       
        /// <summary>
        /// Prepares a fresh list every time the drop-down opens. The popup is at least as wide as
        /// the button. Any earlier selection is cleared, so the first click or Enter acts on a new
        /// choice. The ItemsSource is wrapped in a FilterableList only when filtering is on. The
        /// list is hidden when there is nothing to choose, and the delete button is hidden when
        /// AvailableItems is null.
        /// </summary>
        private void btnDropDown_DropDownOpened(object sender, RoutedEventArgs e)
        {
            // Subscribed on each open and removed in btnDropDown_DropDownClosed, so exactly one
            // close handler is attached per open.
            this.btnDropDown.DropDownClosed += btnDropDown_DropDownClosed;
           
            pnlDropDownRoot.MinWidth = btnDropDown.ActualWidth;
            lstAvailableItems.SelectedItem = null;
            lstAvailableItems.ItemsSource = IsFilterEnabled && SelectionControl.AvailableItems != null ? new FilterableList(SelectionControl.AvailableItems) : SelectionControl.AvailableItems;
            OnFilterTextChanged();

            lstAvailableItems.Visibility = SelectionControl.AvailableItems != null && SelectionControl.AvailableItems.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            btnDelete.Visibility = SelectionControl.AvailableItems != null ? Visibility.Visible : Visibility.Collapsed;
            
            this.lstAvailableItems.MouseLeftButtonUp += lstAvailableItems_MouseLeftButtonUp;
            this.lstAvailableItems.KeyUp += lstAvailableItems_KeyUp;
           
            if (IsFilterEnabled && tbFilter != null)
            {
                this.tbFilter.KeyDown += tbFilter_KeyDown;

                // Set keyboard focus to the filter text box
                this.Dispatcher.BeginInvoke(new Action(() => this.tbFilter.Focus()));
            }

        }

        /// <summary>
        /// Undoes everything btnDropDown_DropDownOpened attached. The ItemsSource is cleared before
        /// FilterText, so the filter-change callback finds no FilterableList and leaves the list
        /// alone. The text is also empty on the next open.
        /// </summary>
        private void btnDropDown_DropDownClosed(object sender, RoutedEventArgs e)
        {
            if (tbFilter != null)
            {
                this.tbFilter.KeyDown -= tbFilter_KeyDown;
            }

            this.btnDropDown.DropDownClosed -= btnDropDown_DropDownClosed;
            this.lstAvailableItems.MouseLeftButtonUp -= lstAvailableItems_MouseLeftButtonUp;
            this.lstAvailableItems.KeyUp -= lstAvailableItems_KeyUp;

            this.lstAvailableItems.ItemsSource = null;
            this.FilterText = string.Empty;         
        }

        /// <summary>
        /// Enter picks the highlighted item. Up on the first item sends focus back to the filter
        /// box and clears the highlight, so pressing Down from there starts again at the first
        /// item.
        /// </summary>
        private void lstAvailableItems_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (this.lstAvailableItems.SelectedItem != null)
                {
                    SelectItem(this.lstAvailableItems.SelectedItem);
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Up)
            {
                // If the user is at the top item in the list and presses the UP key,
                // move the focus back to the filter text box
                if (this.IsFilterEnabled && this.tbFilter != null && this.lstAvailableItems.SelectedIndex == 0)
                {
                    tbFilter.Focus();
                    this.lstAvailableItems.SelectedItem = null;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// A single click picks an item only if its container is already selected, which a press on
        /// it has done by this point. Clicks on blank space or scroll bars find no ListBoxItem and
        /// are ignored. The picked value is read from the container's DataContext.
        /// </summary>
        private void lstAvailableItems_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 1)
            {
                // Find the item that was clicked
                var item = GaltaniaMVVMDependencyObjectExtensions.ParentOfType<ListBoxItem>((DependencyObject)e.OriginalSource);
                if (item != null && item.IsSelected)
                {
                    // Close the drop down and notify the listener
                    this.SelectItem(item.DataContext);
                    e.Handled = true;
                }
            }
        }
        
        /// <summary>
        /// Enter picks an item only when exactly one is left after filtering. For example, typing
        /// until a single match remains and then pressing Enter selects it. Escape closes the
        /// drop-down, and Down moves focus to the first item and highlights it.
        /// </summary>
        private void tbFilter_KeyDown(object sender, KeyEventArgs e)
        {            
            if (e.Key == Key.Enter)
            {
                if (lstAvailableItems.Items.Count == 1)
                {
                    this.SelectItem(lstAvailableItems.Items[0]);
                    e.Handled = true;
                }
            }
            else
            {
                if (e.Key == Key.Escape)
                {
                    btnDropDown.IsOpen = false;
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    if (this.lstAvailableItems.Items.Count > 0)
                    {
                        this.lstAvailableItems.SelectedItem = this.lstAvailableItems.Items[0];
                        this.lstAvailableItems.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Setting Content goes through OnContentChanged, which reports the choice to the owner
        /// with Replace. Picking the value this entry already holds raises no content change.
        /// </summary>
        private void SelectItem(object item)
        {
            this.Content = item;
            btnDropDown.IsOpen = false;
        }
        
        #endregion

        #region SelectionControl

        /// <summary>
        /// Assigned from outside this class. It is used for drag-and-drop, for available items and
        /// for every change of Content.
        /// </summary>
        internal ListSelectionControl SelectionControl { get; set; }        
        #endregion

        #region OnContentChanged

        /// <summary>
        /// Passes each content change on to the owner: null means this entry is removed, and any
        /// other value replaces this entry's value. Before SelectionControl is set, changes only
        /// update the content locally.
        /// </summary>
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);

            var control = SelectionControl;
            if (control != null)
            {
                if (newContent == null)
                {
                    control.Remove(this);
                }
                else
                {
                    control.Replace(this, newContent);
                }
            }
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// A read-only view over the available items that applies an optional predicate while it is
        /// enumerated. It has no count or indexer. The ListBox re-reads it whenever a Reset is
        /// raised.
        /// </summary>
        private sealed class FilterableList : AbstractViewModelBase, IEnumerable, INotifyCollectionChanged
        {
            #region Members
            private readonly IEnumerable _SourceCollection;
            private Func<object, bool> _Filter;         
            #endregion

            #region Constructor

            public FilterableList(IEnumerable sourceCollection)
            {
                if (sourceCollection == null)
                {
                    throw new ArgumentNullException("sourceCollection");
                }
                _SourceCollection = sourceCollection;
                // OnCollectionChanged is registered as the action for the "Filter" property name,
                // the same name the setter passes to SetProperty.
                AddPropertyAction("Filter", OnCollectionChanged);
            }
            #endregion

            #region Properties

            public Func<object, bool> Filter
            {
                get
                {
                    return _Filter;
                }
                set
                {
                    SetProperty(ref _Filter, value, "Filter");
                }
            }
            #endregion

            #region Events

            /// <summary>
            /// Always raises Reset rather than adds or removes, because the view keeps no record of
            /// which items a new filter added or dropped.
            /// </summary>
            private void OnCollectionChanged()
            {
                var handler = CollectionChanged;
                if (handler != null)
                {
                    handler(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
            }

            public event NotifyCollectionChangedEventHandler CollectionChanged;

            #endregion

            #region IEnumerable

            /// <summary>
            /// With no filter, the source's own enumerator is returned unchanged. Otherwise the
            /// items are filtered lazily as they are enumerated, so the predicate runs again on
            /// each pass, and changes in the source show up on the next enumeration.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                if (this.Filter == null)
                {
                    return _SourceCollection.GetEnumerator();
                }

                return _SourceCollection
                    .Cast<object>()
                    .Where(Filter)
                    .GetEnumerator();

            }
            #endregion
        }
        #endregion
    }
}

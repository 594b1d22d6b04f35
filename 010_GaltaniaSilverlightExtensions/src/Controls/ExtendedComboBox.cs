/*
 * Extends the standard combo box with an optional filter text box inside its drop-down. Changing
 * FilterText hides every generated item container whose content does not match, and containers
 * created later get the same check when they are prepared. The template must supply parts named
 * _TbFilter and ContentPresenter, which OnApplyTemplate caches for focus and hit-test changes.
 * Opening the drop-down moves focus into the filter box, and while the list is open, keys coming
 * from that box skip the combo box's own key handling.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galtania.Silverlight.Extensions.Assets;

namespace Galtania.Silverlight.Extensions.Controls
{
    [TemplatePart(Name="_TbFilter", Type=typeof(TextBox))]
    public class ExtendedComboBox : ComboBox
    {
        /// <summary>
        /// Defaults to false, so the selected content ignores mouse hit testing unless the property
        /// is turned on.
        /// </summary>
        public static readonly DependencyProperty IsContentHitTestVisibleProperty = DependencyProperty.Register(
            "IsContentHitTestVisible", typeof(bool), typeof(ExtendedComboBox), new PropertyMetadata(false, OnIsContentHitTestVisibleChanged));

        ContentPresenter _ContentPresenter;

        public ExtendedComboBox()
        {
            this.DefaultStyleKey = typeof(ExtendedComboBox);
        }

        public bool IsContentHitTestVisible
        {
            get { return (bool)this.GetValue(IsContentHitTestVisibleProperty); }
            set { this.SetValue(IsContentHitTestVisibleProperty, value); }
        }

        static void OnIsContentHitTestVisibleChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedComboBox)o).OnIsContentHitTestVisibleChanged((bool)e.NewValue);
        }

        /// <summary>
        /// Before the template is applied the presenter is still null, so the value is only stored
        /// and OnApplyTemplate copies it over later.
        /// </summary>
        void OnIsContentHitTestVisibleChanged(bool newValue)
        {
            if (this._ContentPresenter != null)
            {
                this._ContentPresenter.IsHitTestVisible = newValue;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this._TbFilter = this.GetTemplateChild("_TbFilter") as TextBox;
            this._ContentPresenter = this.GetTemplateChild("ContentPresenter") as ContentPresenter;
            this._ContentPresenter.IsHitTestVisible = this.IsContentHitTestVisible;
        }

        /// <summary>
        /// Defaults to Collapsed; opening the drop-down moves focus to the filter box only when
        /// this is Visible.
        /// </summary>
        public static readonly DependencyProperty FilterVisibilityProperty = DependencyProperty.Register(
            "FilterVisibility", typeof(Visibility), typeof(ExtendedComboBox), new PropertyMetadata(Visibility.Collapsed));

        public Visibility FilterVisibility
        {
            get { return (Visibility)this.GetValue(FilterVisibilityProperty); }
            set { this.SetValue(FilterVisibilityProperty, value); }
        }

        TextBox _TbFilter;

        public static readonly DependencyProperty FilterTextProperty = DependencyProperty.Register(
            "FilterText", typeof(string), typeof(ExtendedComboBox), new PropertyMetadata(string.Empty, OnFilterTextChanged));

        public string FilterText
        {
            get { return (string)this.GetValue(FilterTextProperty); }
            set { this.SetValue(FilterTextProperty, value); }
        }
        
        static void OnFilterTextChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedComboBox)o).OnFilterTextChanged((string)e.NewValue);
        }

        /// <summary>
        /// Items below this index are left alone by the filter loop; the base value 0 lets the loop
        /// reach every item.
        /// </summary>
        protected virtual int FilterStartIndex { get { return 0; } }
        
        void OnFilterTextChanged(string newValue)
        {
            int start = this.FilterStartIndex;
            for (int i = start; i < this.Items.Count; i++)
            {
                // Returns null for items whose containers have not been generated yet; those are
                // filtered when PrepareContainerForItemOverride creates them.
                ComboBoxItem container = (ComboBoxItem)this.ItemContainerGenerator.ContainerFromIndex(i);
                
                if (container != null)
                {
                    container.Visibility = ComputeVisibility(container.Content, newValue);
                }
            }   

            if (this.SelectedIndex != -1)
            {
                ComboBoxItem container = (ComboBoxItem)this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex);
                if (container != null)
                {
                    // Removing before adding keeps the handler attached just once, however often
                    // the filter text changes, so focus landing on the selected item is passed on
                    // to the filter box.
                    container.GotFocus -= item_GotFocus;
                    container.GotFocus += item_GotFocus;
                }
            }
            else
            {
                // With nothing selected, the handler goes on the combo box itself, so focus
                // reaching the control passes to the filter box.
                this.GotFocus -= item_GotFocus;
                this.GotFocus += item_GotFocus;
            }
        }

        void item_GotFocus(object sender, RoutedEventArgs e)
        {
            this._TbFilter.Focus();
        }

        /// <summary>
        /// An empty search shows everything; otherwise ISearchable content decides through IsMatch,
        /// and any other content must contain the search as a case-insensitive substring of its
        /// ToString. For example, content "Berlin" with search "ER" gives index 1 and stays
        /// Visible, while "xyz" gives -1 and is Collapsed; null content or an empty string is
        /// always Collapsed.
        /// </summary>
        static Visibility ComputeVisibility(object item, string searchText)
        {
            if (string.IsNullOrEmpty(searchText))
            {
                return Visibility.Visible;
            }
            
            if (item == null)
            {
                return Visibility.Collapsed;
            }

            ISearchable searchable = item as ISearchable;
            
            if (searchable != null)
            {
                if (!searchable.IsMatch(searchText))
                {                   
                    return Visibility.Collapsed;
                }
                
                return Visibility.Visible;
            }

            string itemAsString = item.ToString();

            if (string.IsNullOrEmpty(itemAsString))
            {
                return Visibility.Collapsed;
            }
                
            if (itemAsString.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) < 0)
            {                
                return Visibility.Collapsed;
            }
           
            return Visibility.Visible;
        }

        /// <summary>
        /// Applies the current filter to each new container, so items generated after the text
        /// changed match it too.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            int index = this.ItemContainerGenerator.IndexFromContainer(element);
            if (index < 0 || index >= this.FilterStartIndex)
            {
                ((ComboBoxItem)element).Visibility = ComputeVisibility(item, this.FilterText);
            }
        }

        protected override void OnDropDownOpened(EventArgs e)
        {
            base.OnDropDownOpened(e);

            if (this.FilterVisibility == Visibility.Visible)
            {
                // The focus call is queued on the dispatcher so it runs after the open has been
                // handled rather than during it.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this._TbFilter?.Focus();
                }));
            }
        }

        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            // check if source == filter so it doesnt select the item with arrowkeyup/arrowkeydown

            if (this.IsDropDownOpen)
            {
                if (e.OriginalSource != this._TbFilter)
                {
                    base.OnKeyDown(e);
                }
            }
            else
            {
                base.OnKeyDown(e);
            }
        }
    }
}

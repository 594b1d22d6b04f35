/*
 * Adds three behaviours to the Telerik combo box: it filters the drop-down items by typed text, it
 * can open the drop-down on any key press, and it can switch hit testing of the selected-content
 * area on or off. OnApplyTemplate caches the template parts in fields. The property-change
 * handlers, the key handler and the drop-down-opened handler all reuse those fields, so each must
 * cope with a part that is not yet present or never exists. Filtering runs along two paths that
 * share ComputeVisibility: a FilterText change re-evaluates every realized container, and each
 * container prepared later is checked against the current FilterText.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Telerik.Windows.Controls;

using Galtania.Silverlight.Extensions.Assets;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class ExtendedRadComboBox: RadComboBox
    {
        /// <summary>
        /// Template parts found by name in OnApplyTemplate. Both stay null until the template is
        /// applied, and also when the template has no part of that name.
        /// </summary>
        private ContentPresenter _ContentPresenter;
        private TextBox _TbFilter;

        public ExtendedRadComboBox()
        {
            // The DefaultStyleKey is required for the control to locate its theme generic.xaml.
            DefaultStyleKey = typeof(ExtendedRadComboBox);
        }

        #region Dependecy Properties/Events/Methods

        #region IsContentHitTestVisible

        /// <summary>
        /// Contains HitTestVisibility value for the content presenter
        /// </summary>
        public static readonly DependencyProperty IsContentHitTestVisibleProperty = DependencyProperty.Register(
            "IsContentHitTestVisible",
            typeof(bool),
            typeof(ExtendedRadComboBox),
            new PropertyMetadata(OnIsContentHitTestVisibleChanged));

        /// <summary>
        /// Gets/sets HitTestVisibility value for the content presenter
        /// </summary>
        public bool IsContentHitTestVisible
        {
            get { return (bool)GetValue(IsContentHitTestVisibleProperty); }
            set { SetValue(IsContentHitTestVisibleProperty, value); }
        }

        private static void OnIsContentHitTestVisibleChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedRadComboBox)o).OnIsContentHitTestVisibleChanged((bool)e.NewValue);
        }

        /// <summary>
        /// A value set before the template is applied is only stored in the property.
        /// OnApplyTemplate copies it to the presenter once the part exists.
        /// </summary>
        private void OnIsContentHitTestVisibleChanged(bool newValue)
        {
            if (_ContentPresenter != null)
            {
                _ContentPresenter.IsHitTestVisible = newValue;
            }
        }

        #endregion IsContentHitTestVisible


        #region OpenDropDownOnKeyPress

        /// <summary>
        /// Contains open drop down on key press value of combo box
        /// usecase: open dropdown on pressing F1 key
        /// </summary>
        public static readonly DependencyProperty OpenDropDownOnKeyPressProperty = DependencyProperty.Register(
            "OpenDropDownOnKeyPress",
            typeof(bool),
            typeof(ExtendedRadComboBox),
            null);

        /// <summary>
        /// Contains open drop down on key press value of combo box
        /// usecase: open dropdown on pressing F1 key
        /// </summary>
        public bool OpenDropDownOnKeyPress
        {
            get { return (bool)GetValue(OpenDropDownOnKeyPressProperty); }
            set { SetValue(OpenDropDownOnKeyPressProperty, value); }
        }
        #endregion OpenDropDownOnKeyPress

        #endregion Dependecy Properties/Events/Methods

        /// <summary>
        /// Overrides the OnApplyTemplate in order to manage the DropDown.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The filter box must be named "_TbFilter" and the content presenter "Content" in the
            // control template, otherwise the matching field stays null.
            _TbFilter = GetTemplateChild("_TbFilter") as TextBox;
            _ContentPresenter = GetTemplateChild("Content") as ContentPresenter;

            if (_ContentPresenter != null)
            {
                _ContentPresenter.IsHitTestVisible = IsContentHitTestVisible;
            }
        }

        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            // While the drop-down is open, a key press never reopens it. Keys that come from the
            // filter text box skip the base handling, and every other key still reaches it.
            if (IsDropDownOpen)
            {
                // the only exception are keyboard events coming from the Filter textbox because the
                // FilterTextBox always has keyboard focus when the dropdown is open
                // a user pressing F1 in the filter textbox found that the F1 event firing helper did not fire
                // hence we need this exception here
                if (e.OriginalSource != _TbFilter)
                {
                    base.OnKeyDown(e);
                }
                return;
            }

            base.OnKeyDown(e);

            // When closed, the base class handles the key first and the drop-down opens
            // afterwards. With the flag set, any key that gets here opens it.
            if (OpenDropDownOnKeyPress)
            {
                IsDropDownOpen = true;
            }
        }

        #region FilterVisibility
        /// <summary>
        /// Contains the FilterVisibility value of the combobox. 
        /// </summary>
        public static readonly DependencyProperty FilterVisibilityProperty = DependencyProperty.Register(
            "FilterVisibility",
            typeof(Visibility),
            typeof(ExtendedRadComboBox),
            new PropertyMetadata(Visibility.Collapsed));
        /// <summary>
        /// Gets/sets the FilterVisibility value of the combobox. 
        /// </summary>
        public Visibility FilterVisibility
        {
            get { return (Visibility)GetValue(FilterVisibilityProperty); }
            set { SetValue(FilterVisibilityProperty, value); }
        }

        /// <summary>
        /// Contains the FilterText value of the combobox. 
        /// </summary>
        public static readonly DependencyProperty FilterTextProperty = DependencyProperty.Register(
            "FilterText",
            typeof(string),
            typeof(ExtendedRadComboBox),
            new PropertyMetadata(string.Empty, OnFilterTextChanged));

        /// <summary>
        /// Gets/sets the FilterText value of the combobox. 
        /// </summary>
        public string FilterText
        {
            get { return (string)GetValue(FilterTextProperty); }
            set { SetValue(FilterTextProperty, value); }
        }

        private static void OnFilterTextChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedRadComboBox)o).OnFilterTextChanged((string)e.NewValue);
        }

        /// <summary>
        /// Index of the first item the filter applies to. When FilterText changes, items before
        /// this index keep their current visibility, and derived classes override it to leave
        /// leading entries untouched.
        /// </summary>
        protected virtual int FilterStartIndex { get { return 0; } }

        void OnFilterTextChanged(string newValue)
        {
            var index = FilterStartIndex;
            for (var i = index; i < Items.Count; i++)
            {
                // ContainerFromIndex returns null for items that have no generated container yet,
                // so only realized items are updated here. The rest get their visibility later in
                // PrepareContainerForItemOverride.
                var containerItem = (RadComboBoxItem)ItemContainerGenerator.ContainerFromIndex(i);
                if (containerItem != null)
                {
                    containerItem.Visibility = ComputeVisibility(containerItem.Content, newValue);
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order: empty search text shows everything, a null item is hidden,
        /// an ISearchable item decides for itself, and any other item is matched by a
        /// case-insensitive substring search of its ToString. Example: for item "Berlin" and search
        /// "ERL", IndexOf returns 1, so the item stays visible.
        /// </summary>
        private static Visibility ComputeVisibility(object item, string searchText)
        {
            if (string.IsNullOrEmpty(searchText))
            {
                return Visibility.Visible;
            }

            if (item == null)
            {
                return Visibility.Collapsed;
            }

            if (item is ISearchable searchable)
            {
                return searchable.IsMatch(searchText) ? Visibility.Visible : Visibility.Collapsed;
            }

            var stringItem = item.ToString();

            if (string.IsNullOrEmpty(stringItem))
            {
                return Visibility.Collapsed;
            }

            return stringItem.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Applies the current filter to each container as it is generated. Items realized after
        /// FilterText changed, for example by scrolling a virtualized list, therefore still follow
        /// the filter.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            int index = ItemContainerGenerator.IndexFromContainer(element);
            if (index < 0 || index >= FilterStartIndex)
            {
                ((RadComboBoxItem)element).Visibility = ComputeVisibility(item, FilterText);
            }
        }

        #endregion FilterVisibility

        protected override void OnDropDownOpened(EventArgs e)
        {
            base.OnDropDownOpened(e);
            if (FilterVisibility == Visibility.Visible)
            {
                // BeginInvoke queues the focus call behind the processing that is opening the
                // drop-down, so the filter box receives focus only after that processing has
                // finished.
                Dispatcher.BeginInvoke(new Action(() => _TbFilter?.Focus()));
            }
        }

    }
}

/*
 * Keeps a combo box's selection fixed on its first item: whenever the item list changes or the
 * drop-down closes, the selected index is forced back to 0. Containers for ISelectable items take
 * their Visibility from the item through a two-way binding. Keyboard input is swallowed while the
 * drop-down is closed, and FilterStartIndex is fixed at 1.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Galtania.Silverlight.Extensions.Helper;
namespace Galtania.Silverlight.Extensions.Controls
{
    public class MultiSelectComboBox : ExtendedComboBox
    {
        #region Constructor

        public MultiSelectComboBox()
        {
            // Points default template lookup at this type instead of the base class.
            this.DefaultStyleKey = typeof(MultiSelectComboBox);
            this.IsContentHitTestVisible = true;
        }

        #endregion

        #region Overriden Methods

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            if (item is ISelectable)
            {
                ComboBoxItem itemControl = (ComboBoxItem)element;
                // Two-way mode also writes the container's Visibility back to the item's
                // Visibility property; other items get no binding.
                itemControl.SetBinding(VisibilityProperty, new Binding("Visibility") { Source = item, Mode = BindingMode.TwoWay });
            }
            base.PrepareContainerForItemOverride(element, item);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            // Only a pick past index 0 is reset; -1 (no selection) is left alone.
            if (this.SelectedIndex > 0) this.SelectedIndex = 0;
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // An empty list leaves the selection unchanged, since index 0 would not exist.
            if (this.Items.Count > 0) this.SelectedIndex = 0;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!this.IsDropDownOpen)
            {
                // Marking the key handled while closed keeps the base class from moving the
                // selection from the keyboard.
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        #endregion

        #region Property Overrides

        protected override int FilterStartIndex
        {
            get
            {
                // Always 1, skipping index 0, the item the overrides above keep selected.
                return 1;
            }
        }

        #endregion
    }
}

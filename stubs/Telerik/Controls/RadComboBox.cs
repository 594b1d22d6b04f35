// Stand-in for Telerik UI for WPF, written from this project's callers: combo box on WPF's ComboBox
// with RadComboBoxItem containers.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadComboBox : ComboBox
    {
        public static readonly DependencyProperty ClearSelectionButtonVisibilityProperty =
            DependencyProperty.Register("ClearSelectionButtonVisibility", typeof(Visibility), typeof(RadComboBox), new PropertyMetadata(Visibility.Collapsed));

        public Visibility ClearSelectionButtonVisibility
        {
            get { return (Visibility)GetValue(ClearSelectionButtonVisibilityProperty); }
            set { SetValue(ClearSelectionButtonVisibilityProperty, value); }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadComboBoxItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadComboBoxItem;
        }
    }

    public class RadComboBoxItem : ComboBoxItem
    {
    }

    public class RadRibbonComboBox : RadComboBox
    {
    }
}

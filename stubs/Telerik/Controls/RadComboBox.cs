// Stand-in for Telerik UI for WPF, written from this project's callers: combo box on WPF's ComboBox
// with RadComboBoxItem containers.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadComboBox : ComboBox
    {
        /// <summary>Kept only: the stand-in shows no clear-selection button.</summary>
        public Visibility ClearSelectionButtonVisibility { get; set; } = Visibility.Collapsed;

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadComboBoxItem();
        }
    }

    public class RadComboBoxItem : ComboBoxItem
    {
    }

    public class RadRibbonComboBox : RadComboBox
    {
    }
}

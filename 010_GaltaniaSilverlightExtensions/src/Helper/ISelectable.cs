/*
 * An entry of a multi-select list (Selectable, SelectedItemsWrapper): it can be ticked, enabled
 * and hidden, and reports each change through PropertyChanged.
 */
using System.ComponentModel;
using System.Windows;

namespace Galtania.Silverlight.Extensions.Helper
{
    public interface ISelectable : INotifyPropertyChanged
    {
        bool IsSelected { get; set; }
        bool IsEnabled { get; set; }
        Visibility Visibility { get; set; }
    }
}

/*
 * Declares what a grid column exposes for export: a cell element per data item, plus its header,
 * actual width and visibility.
 */
using System.Windows;

namespace Galtania.Silverlight.Extensions.Controls.Data
{
    public interface IExportableDataGridColumn
    {
        FrameworkElement GetCellElement(object dataItem);
        object Header { get; }
        double ActualWidth { get; }
        Visibility Visibility { get; }
    }
}

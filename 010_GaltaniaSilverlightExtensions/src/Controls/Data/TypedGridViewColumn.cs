/*
 * Declares two grid column contracts: one raises an event while a cell element is being created,
 * and the other carries a column type name and a visibility.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galtania.Silverlight.Extensions.Controls.Data;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Galtania.Silverlight.Extensions.Controls.Data
{
    public interface IExtendedGridViewColumn
    {
        event EventHandler<CreatingCellElementEventArgs> CreatingCellElement;   
    }
    
    public interface ITypedDataGridColumn
    {
        string ColumnType { get; set; }
        Visibility Visibility { get; set; }
    }
}

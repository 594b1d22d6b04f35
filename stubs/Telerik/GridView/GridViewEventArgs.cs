// Stand-in for Telerik UI for WPF, written from this project's callers (not from the maker's code):
// the grid's event arguments, export options, column descriptors and enumerations.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public class SelectionChangeEventArgs : RadRoutedEventArgs
    {
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewColumnEventArgs : EventArgs
    {
        public GridViewColumnEventArgs(GridViewColumn column)
        {
            Column = column;
        }

        public GridViewColumn Column { get; }
    }

    public class GridViewCellValidatingEventArgs : RadRoutedEventArgs
    {
        public GridViewCellValidatingEventArgs(FrameworkElement editingElement)
        {
            EditingElement = editingElement;
        }

        public FrameworkElement EditingElement { get; }

        public bool IsValid { get; set; } = true;
    }

    public enum GridViewEditAction
    {
        Commit,
        Cancel,
    }

    public class GridViewCellEditEndedEventArgs : RadRoutedEventArgs
    {
        public GridViewCellEditEndedEventArgs(GridViewEditAction editAction)
        {
            EditAction = editAction;
        }

        public GridViewEditAction EditAction { get; }
    }

    /// <summary>
    /// This enum has only Place here, while Telerik's also has Remove and Sort.
    /// </summary>
    public enum GroupingEventAction
    {
        Place,
    }

    public class GridViewGroupingEventArgs : CancelEventArgs
    {
        public GroupingEventAction Action { get; set; }

        public IGroupDescriptor GroupDescriptor { get; set; }

        public int? Index { get; set; }
    }

    public class GridViewDistinctValuesLoadingEventArgs : EventArgs
    {
        public GridViewColumn Column { get; set; }

        public IEnumerable ItemsSource { get; set; }
    }

    public class GridViewElementExportingEventArgs : EventArgs
    {
        public GridViewElementExportingEventArgs(object value, object context)
        {
            Value = value;
            Context = context;
        }

        /// <summary>The value to write; a handler may replace it, e.g. by its text.</summary>
        public object Value { get; set; }

        /// <summary>The column of the exported cell.</summary>
        public object Context { get; }
    }

    public enum ExportFormat
    {
        ExcelML,
        Csv,
        Text,
        Html,
    }

    public class GridViewExportOptions
    {
        public ExportFormat Format { get; set; }

        public Encoding Encoding { get; set; } = Encoding.UTF8;

        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;

        public bool ShowColumnHeaders { get; set; } = true;

        public bool ShowColumnFooters { get; set; }

        public bool ShowGroupFooters { get; set; }
    }

    public class GridViewCsvExportOptions : GridViewExportOptions
    {
        public string ColumnDelimiter { get; set; } = ",";
    }

    public class ColumnGroupDescriptor : GroupDescriptor
    {
        public GridViewColumn Column { get; set; }
    }

    public class ColumnSortDescriptor : ISortDescriptor
    {
        public GridViewColumn Column { get; set; }

        public ListSortDirection SortDirection { get; set; }
    }

    /// <summary>
    /// This enum has only Flat here, while Telerik's also has Nested.
    /// </summary>
    public enum GroupRenderMode
    {
        Flat,
    }
}

namespace Telerik.Windows.Controls.GridView.Selection
{
    public enum DragAction
    {
        None,
    }
}

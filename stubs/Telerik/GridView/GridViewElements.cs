// Stand-in for Telerik UI for WPF, written from this project's callers (not from the maker's code):
// the visual parts of the grid (rows and cells) and the small grid controls the code names.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewCellBase : ContentControl
    {
        static GridViewCellBase()
        {
            FocusableProperty.OverrideMetadata(typeof(GridViewCellBase), new FrameworkPropertyMetadata(false));
        }

        public GridViewColumn Column { get; internal set; }
    }

    /// <summary>Holds the element a column made for one item; it sits inside a cell of the grid's DataGrid.</summary>
    public class GridViewCell : GridViewCellBase
    {
        /// <summary>Setting it true makes the cell and its column the grid's current ones.</summary>
        public bool IsCurrent
        {
            set
            {
                if (value)
                    Column?.DataControl?.SetCurrentCell(this);
            }
        }
    }

    public class GridViewHeaderCell : GridViewCellBase
    {
    }

    /// <summary>The row container of the grid's DataGrid, so that IsSelected selects the item.</summary>
    public class GridViewRow : DataGridRow
    {
    }

    public class FilteringControl : Control
    {
        /// <summary>Prepares the control for the column; the stand-in has no filter UI to fill.</summary>
        public virtual void Prepare(GridViewColumn column)
        {
        }
    }

    public class LookupElement : Control
    {
        public object SelectedValue { get; set; }

        public string Text { get; set; }
    }

    public class AggregateResultsList : ItemsControl
    {
    }
}

// Stand-in for Telerik UI for WPF, written from this project's callers: tables of the document
// model.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Telerik.Windows.Data;
using Telerik.Windows.Documents.Layout;

namespace Telerik.Windows.Documents.Model
{
    public enum TableWidthUnitType
    {
        Auto,
        Fixed,
        Percent,
    }

    /// <summary>A width in pixels (Fixed) or in percent of the table's width.</summary>
    public class TableWidthUnit
    {
        public TableWidthUnit(double value) : this(TableWidthUnitType.Fixed, value)
        {
        }

        public TableWidthUnit(TableWidthUnitType type, double value)
        {
            Type = type;
            Value = value;
        }

        public TableWidthUnitType Type { get; }

        public double Value { get; }
    }

    public enum TableLayoutMode
    {
        Fixed,
    }

    public enum BorderStyle
    {
        None,
        Single,
    }

    public class Border
    {
        public Border(BorderStyle style, Color color)
        {
            Style = style;
            Color = color;
        }

        public BorderStyle Style { get; }

        public Color Color { get; }
    }

    public class TableBorders
    {
        /// <summary>The same border around and between all cells.</summary>
        public TableBorders(Border all)
        {
            All = all;
        }

        internal Border All { get; }
    }

    public class Table : Block
    {
        private readonly Dictionary<int, TableWidthUnit> _GridColumnWidths = new Dictionary<int, TableWidthUnit>();

        public Table()
        {
            Rows = new OwnedCollection<TableRow, DocumentElement>(this, SetParent);
        }

        public OwnedCollection<TableRow, DocumentElement> Rows { get; }

        internal override IEnumerable<DocumentElement> Children => Rows;

        public Padding CellPadding { get; set; }

        public TableBorders Borders { get; set; }

        public TableLayoutMode LayoutMode { get; set; }

        /// <summary>The number of grid columns: the widest row, counting column spans.</summary>
        internal int GridColumnCount => Rows.Select(row => row.Cells.Sum(cell => System.Math.Max(1, cell.ColumnSpan))).DefaultIfEmpty(0).Max();

        public void AddRow(TableRow row)
        {
            Rows.Add(row);
        }

        public void SetGridColumnWidth(int gridColumnIndex, TableWidthUnit width)
        {
            _GridColumnWidths[gridColumnIndex] = width;
        }

        /// <summary>The width set for the grid column, else the preferred width of a one-column cell in it, else null.</summary>
        internal TableWidthUnit GetGridColumnWidth(int gridColumnIndex)
        {
            if (_GridColumnWidths.TryGetValue(gridColumnIndex, out var width))
                return width;
            return Rows.SelectMany(row => row.Cells)
                .FirstOrDefault(cell => cell.ColumnSpan <= 1 && cell.PreferredWidth != null && cell.GridColumnIndex == gridColumnIndex)?.PreferredWidth;
        }
    }

    public class TableRow : DocumentElement
    {
        public TableRow()
        {
            Cells = new OwnedCollection<TableCell, DocumentElement>(this, SetParent);
        }

        public OwnedCollection<TableCell, DocumentElement> Cells { get; }

        internal override IEnumerable<DocumentElement> Children => Cells;
    }

    public class TableCell : DocumentElement
    {
        public TableCell()
        {
            Blocks = new OwnedCollection<Block, DocumentElement>(this, SetParent);
        }

        public OwnedCollection<Block, DocumentElement> Blocks { get; }

        internal override IEnumerable<DocumentElement> Children => Blocks;

        public Color Background { get; set; } = Colors.Transparent;

        public int ColumnSpan { get; set; } = 1;

        public TableWidthUnit PreferredWidth { get; set; }

        /// <summary>The index of the grid column the cell starts in: the spans of the cells before it in its row.</summary>
        public int GridColumnIndex
        {
            get
            {
                var row = Parent as TableRow;
                if (row == null)
                    return 0;
                return row.Cells.TakeWhile(cell => cell != this).Sum(cell => System.Math.Max(1, cell.ColumnSpan));
            }
        }
    }
}

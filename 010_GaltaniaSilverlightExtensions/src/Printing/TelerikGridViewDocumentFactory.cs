/*
 * Turns a Telerik grid into a RadTableDocument with one section that holds one fixed-layout table.
 * CreateDocument picks the printable columns and computes percentage widths, then writes an
 * optional header row, the body and an optional footer row. The body is either recursive group
 * rows from AddGroupRow, which end in data rows, or plain data rows from AddDataRows. Each group
 * descriptor adds a narrow indent column at the left, so every row needs matching leading cells.
 * AddCellValue fills the cells, and header, group, aggregate and footer cells are also collected
 * in TableHeaderCells.
 */
using Galtania.Silverlight.Extensions.Behaviors;
using Galtania.Silverlight.Extensions.TypeExtensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.TreeListView;
using Telerik.Windows.Data;
using Telerik.Windows.Documents.Layout;
using Telerik.Windows.Documents.Model;
using Telerik.Windows.Documents.RichTextBoxCommands;

namespace Galtania.Silverlight.Extensions.Printing
{
    /// <summary>
    /// Diese Factory erzeugt ein <see cref="RadDocument" /> anhand eines <see cref="GridViewDataControl" />.
    /// </summary>
    public class TelerikGridViewDocumentFactory : PrintingRadDocumentFactory
    {
        /// <summary>
        /// Width in percent of each indent column; there is one indent column per group descriptor.
        /// </summary>
        private const double GroupIndentPercentage = 2.0;

        /// <summary>
        /// Percentage width of each printed column in display order; it is refilled on every
        /// CreateDocument call and read back when the grid column widths are set.
        /// </summary>
        private IList<double> _ColumnsWeights = new List<double>();
        public IList<double> ColumnsWeights
        {
            get { return _ColumnsWeights; }
        }

        public override RadDocument CreateDocument(FrameworkElement documentSourceControl)
        {
            var grid = documentSourceControl as GridViewDataControl;

            if (grid == null)
            {
                throw new ArgumentException("Diese Factory erwartet ein GridViewDataControl als Quelle.", "documentSourceControl");
            }

            // Only visible columns that GridViewContextMenuBehavior marks as printable are
            // printed, ordered by DisplayIndex so the table follows the on-screen column order.
            var visibleColumns = grid.Columns.OfType<GridViewColumn>()
                .Where(column => column.IsVisible && GridViewContextMenuBehavior.GetIsPrintable(column)).OrderBy(column => column.DisplayIndex).ToList();

            var document = new RadTableDocument();

            var section = new Section { Tag = "table" };
            document.Sections.Add(section);

            var table = new Table
            {
                CellPadding = new Padding(4, 4, 4, 0),
                Borders = new TableBorders(new Border(BorderStyle.Single, Colors.Black)),
                LayoutMode = TableLayoutMode.Fixed
            };

            // Indent columns take a fixed share and the rest is split by actual width: with two
            // group descriptors the indents take 4%, leaving 96%, so columns 100 and 300 wide get
            // 24% and 72%.
            var columnDisplayPercentage = grid.GroupDescriptors.Count * GroupIndentPercentage;
            var columnPercentage = 100.0 - columnDisplayPercentage;
            var totalColumnsWidth = visibleColumns.Sum(item => item.ActualWidth);

            this.ColumnsWeights.Clear();
            this.ColumnsWeights.AddRange(visibleColumns.Select(item => item.ActualWidth / totalColumnsWidth * columnPercentage));

            if (grid.ShowColumnHeaders)
            {
                var headerRow = new TableRow();
                // Blank cells, one per group descriptor, keep the headers aligned with the
                // indented body.
                document.TableHeaderCells.AddRange(this.AddEmptyCells(headerRow, grid.GroupDescriptors.Count));

                foreach (GridViewColumn column in visibleColumns)
                {
                    object header = column.Header;
                    string headerAsString = null;

                    // A string header is used as is, a UIElement is reduced to its text
                    // representation and any other object uses ToString; a null header stays null
                    // and leaves the cell empty.
                    if (header is string)
                    {
                        headerAsString = (string)header;
                    }
                    else if (header is UIElement)
                    {
                        headerAsString = (header as UIElement).GetTextRepresentation();
                    }
                    else if (header != null)
                    {
                        headerAsString = header.ToString();
                    }

                    var headerCell = new TableCell();
                    document.TableHeaderCells.Add(headerCell);
                    AddCellValue(headerCell, headerAsString, column.HeaderTextAlignment);
                    headerRow.Cells.Add(headerCell);
                }

                table.Rows.Add(headerRow);
            }

            // Grouping takes precedence; without groups, a selection of more than one item prints
            // only the selection, and otherwise all items are printed.
            if (grid.Items.Groups != null)
            {
                foreach (QueryableCollectionViewGroup group in grid.Items.Groups)
                {
                    this.AddGroupRow(document, table, group, visibleColumns, grid, 0);
                }
            }
            else if (grid.SelectedItems.Count > 1)
            {
                this.AddDataRows(table, grid.SelectedItems, visibleColumns, 0);
            }
            else
            {
                this.AddDataRows(table, grid.Items, visibleColumns, 0);
            }

            if (grid.ShowColumnFooters)
            {
                this.AddFooterRow(document, table, visibleColumns, grid);
            }

            // Widths are assigned in table order, first the indent columns and then the data
            // columns from ColumnsWeights.
            int index = 0;

            for (int i = 0; i < grid.GroupDescriptors.Count; i++)
            {
                table.SetGridColumnWidth(index, new TableWidthUnit(TableWidthUnitType.Percent, GroupIndentPercentage));
                index++;
            }

            for (int i = 0; i < visibleColumns.Count; i++)
            {
                table.SetGridColumnWidth(index, new TableWidthUnit(TableWidthUnitType.Percent, ColumnsWeights[i]));
                index++;
            }

            // Exceeding MAX_TABLE_ROWS_LIMIT picks the warning message, filled with the limit and
            // the count; otherwise the success message gets the count.
            int printedItemsCount = grid.Items.Groups == null && grid.SelectedItems.Count > 1
                ? grid.SelectedItems.Count
                : grid.Items.Count;

            if (printedItemsCount > MAX_TABLE_ROWS_LIMIT)
            {
                document.StatusMessage = string.Format(
                    MAX_TABLE_ROWS_EXCEEDED_WARNING,
                    MAX_TABLE_ROWS_LIMIT,
                    printedItemsCount);
            }
            else
            {
                document.StatusMessage = string.Format(
                    TABLE_ROWS_IMPORT_SUCCESS,
                    printedItemsCount);
            }

            section.Blocks.Add(table);

            return document;
        }

        /// <summary>
        /// Appends count blank cells to the row and also returns them so that callers can register
        /// them; a count of zero adds nothing.
        /// </summary>
        private List<TableCell> AddEmptyCells(TableRow row, int count)
        {
            var cells = new List<TableCell>();

            for (int i = 0; i < count; i++)
            {
                var cell = new TableCell();
                row.Cells.Add(cell);
                cells.Add(cell);
            }

            return cells;
        }

        /// <summary>
        /// Writes a caption cell for the group key and a row of its aggregate values, then recurses
        /// into the subgroups or, for a leaf group, writes its items one level deeper. currentLevel
        /// starts at 0 and sets how many indent cells come first.
        /// </summary>
        private void AddGroupRow(RadTableDocument document, Table table, QueryableCollectionViewGroup group,
            IList<GridViewColumn> columns, GridViewDataControl grid, int currentLevel)
        {
            var row1Cell1 = new TableCell();
            AddCellValue(row1Cell1, string.Format(CultureInfo.CurrentCulture, "{0}", group.Key), TextAlignment.Left);
            document.TableHeaderCells.Add(row1Cell1);

            var row2 = new TableRow();
            document.TableHeaderCells.AddRange(AddEmptyCells(row2, currentLevel));

            // Counts the leading columns that have no aggregate functions; the caption spans them
            // and shares a row with the aggregates of the remaining columns.
            var index = columns.TakeWhile(column => column.AggregateFunctions.Count == 0).Count();

            if (index > 0)
            {
                // Row width is kept at groups plus columns: with two groups, level 1 and index 3,
                // one indent cell and a span of 4 give five cells, and then one aggregate cell
                // follows per remaining column.
                row1Cell1.ColumnSpan = index + grid.GroupDescriptors.Count - currentLevel;
                row2.Cells.Add(row1Cell1);
            }
            else
            {
                // When the first column already has aggregates, the caption gets its own
                // full-width row above, and the aggregate row starts with one blank cell per group
                // descriptor.
                var row3 = new TableRow();
                document.TableHeaderCells.AddRange(AddEmptyCells(row3, currentLevel));

                row1Cell1.ColumnSpan = columns.Count + grid.GroupDescriptors.Count - currentLevel;
                row3.Cells.Add(row1Cell1);
                table.Rows.Add(row3);

                document.TableHeaderCells.AddRange(AddEmptyCells(row2, grid.GroupDescriptors.Count + index - currentLevel));
            }

            foreach (var aggregateColumn in columns.Skip(index))
            {
                // Each aggregate function is looked up by name in the group's results, and missing
                // ones are dropped. Several results are joined by newlines with their captions,
                // one result shows its value alone, and none leaves the cell empty.
                var aggregateResults = aggregateColumn.AggregateFunctions
                    .Select(item => group.AggregateResults[item.FunctionName])
                                          .Where(item => item != null)
                                          .ToList();

                string aggregateValues;

                if (aggregateResults.Count > 1)
                {
                    aggregateValues = string.Join("\n", aggregateResults.Select(item => string.IsNullOrEmpty(item.Caption)
                         ? item.FormattedValue
                         : string.Format(CultureInfo.CurrentCulture, "{0} {1}", item.Caption, item.FormattedValue)));
                }
                else if (aggregateResults.Count > 0)
                {
                    aggregateValues = string.Format(CultureInfo.CurrentCulture, "{0}", aggregateResults[0].FormattedValue);
                }
                else
                {
                    aggregateValues = string.Empty;
                }

                var aggregateValueCell = new TableCell();
                AddCellValue(aggregateValueCell, aggregateValues, TextAlignment.Center);

                document.TableHeaderCells.Add(aggregateValueCell);
                row2.Cells.Add(aggregateValueCell);
            }

            table.Rows.Add(row2);

            if (group.HasSubgroups)
            {
                foreach (IGroup subgroup in group.Subgroups)
                {
                    this.AddGroupRow(document, table, (QueryableCollectionViewGroup)subgroup, columns, grid, currentLevel + 1);
                }
            }
            else
            {
                this.AddDataRows(table, group.Items, columns, currentLevel + 1);
            }
        }

        /// <summary>
        /// Writes one row per item, each starting with currentLevel blank indent cells. The limit
        /// applies to each call, so in a grouped grid every leaf group is capped on its own.
        /// </summary>
        private void AddDataRows(Table table, IList items, IList<GridViewColumn> columns, int currentLevel)
        {
            // Wir legen aus printtechnischen Gründen eine maximale Anzahl von Zeilen fest.
            int end = Math.Min(items.Count, MAX_TABLE_ROWS_LIMIT);

            for (int i = 0; i < end; i++)
            {
                var row = new TableRow();
                this.AddEmptyCells(row, currentLevel);

                foreach (GridViewColumn column in columns)
                {
                    var cell = new TableCell();
                    // The text comes from the element that the column creates for the item, not
                    // from the raw property value.
                    var cellElement = GetCellElement(column, items[i]);
                    var cellContent = cellElement.GetTextRepresentation();
                    AddCellValue(cell, cellContent ?? string.Empty, column.TextAlignment);
                    row.Cells.Add(cell);
                }

                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// Builds the footer row after the indent cells. A Footer that is an AggregateResultsList
        /// supplies its own text; any other column with aggregate functions reads the grid-level
        /// results.
        /// </summary>
        private void AddFooterRow(RadTableDocument document, Table table, List<GridViewColumn> columns, GridViewDataControl grid)
        {
            var row = new TableRow();
            document.TableHeaderCells.AddRange(AddEmptyCells(row, grid.GroupDescriptors.Count));
            bool updateAggregates = false;

            foreach (var column in columns)
            {
                var cell = new TableCell();
                var content = new StringBuilder();

                if (column.Footer is AggregateResultsList)
                {
                    content.Append(((AggregateResultsList)column.Footer).GetTextRepresentation());

                    // cosmetic fixes
                    if (content.Length > 0)
                    {
                        // Keeps the first line and strips all spaces after it: 'Sum 10', a newline
                        // and 'Count 3' become 'Sum 10', a newline and 'Count3'.
                        var temp = content.ToString();
                        var indexOfNewLine = temp.IndexOf('\n') + 1;

                        if (indexOfNewLine > 0)
                        {
                            var firstPart = temp.Substring(0, indexOfNewLine);
                            var lastPart = temp.Substring(indexOfNewLine).Replace(" ", string.Empty);
                            temp = firstPart + lastPart;
                            content.Clear();
                            content.Append(temp);
                        }
                    }
                }
                else
                {
                    // Aggregates are recalculated at most once per footer, before the first column
                    // that needs them.
                    if (!updateAggregates && column.AggregateFunctions.Count > 0)
                    {
                        grid.CalculateAggregates();
                        updateAggregates = true;
                    }

                    foreach (var item in column.AggregateFunctions)
                    {
                        // Results are matched by function name, and each non-null result adds its
                        // caption and value on its own line; the later Trim drops the trailing
                        // line break.
                        var result = grid.AggregateResults.FirstOrDefault(fun => fun.FunctionName.Equals(item.FunctionName));

                        if (result != null && result.Value != null)
                        {
                            content.Append(result.Caption);
                            content.AppendLine(result.FormattedValue.ToString());
                        }
                    }
                }

                AddCellValue(cell, content.ToString().Trim(), column.FooterTextAlignment);
                document.TableHeaderCells.Add(cell);
                row.Cells.Add(cell);
            }

            table.AddRow(row);
        }

        /// <summary>
        /// Adds one read-only paragraph per line, splitting on Environment.NewLine if present and
        /// otherwise on a bare newline, and drops empty lines. A null value adds nothing, and an
        /// empty string becomes a single space.
        /// </summary>
        private static void AddCellValue(TableCell cell, string value, System.Windows.TextAlignment textAlignment)
        {
            if (value != null)
            {
                string[] splittedValue;

                if (value.Contains(System.Environment.NewLine))
                {
                    splittedValue = value.Split(new[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                }
                else if (value.Contains("\n"))
                {
                    splittedValue = value.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    splittedValue = new[]
                                        {
                                            value
                                        };
                }

                foreach (var text in splittedValue)
                {
                    string msg;

                    if (text.Length == 0)
                    {
                        msg = " ";
                    }
                    else
                    {
                        msg = text;
                    }

                    var paragraph = new Paragraph();

                    switch (textAlignment)
                    {
                        case System.Windows.TextAlignment.Center:
                            paragraph.TextAlignment = RadTextAlignment.Center;
                            break;

                        case System.Windows.TextAlignment.Right:
                            paragraph.TextAlignment = RadTextAlignment.Right;
                            break;

                        case System.Windows.TextAlignment.Justify:
                            paragraph.TextAlignment = RadTextAlignment.Justify;
                            break;

                        default:
                            paragraph.TextAlignment = RadTextAlignment.Left;
                            break;
                    }

                    paragraph.SpacingAfter = 0;
                    var span = new Span();
                    span.Text = msg;

                    var rangeStart = new ReadOnlyRangeStart();
                    var rangeEnd = new ReadOnlyRangeEnd();
                    rangeEnd.PairWithStart(rangeStart);

                    paragraph.Inlines.Add(rangeStart);
                    paragraph.Inlines.Add(span);
                    paragraph.Inlines.Add(rangeEnd);
                    cell.Blocks.Add(paragraph);
                }
            }
        }

        /// <summary>
        /// Sets the item as DataContext of a new GridViewCell, has the column create its element
        /// for that cell and places the element in it as content before returning it.
        /// </summary>
        private static FrameworkElement GetCellElement(GridViewColumn column, object dataItem)
        {
            var cell = new GridViewCell { DataContext = dataItem };
            var cellElement = column.CreateCellElement(cell, dataItem);
            cell.Content = cellElement;

            return cellElement;
        }
    }

    /// <summary>
    /// Document that the factory returns, with the collected cells and a status message about the
    /// number of items printed.
    /// </summary>
    public class RadTableDocument : RadDocument
    {
        private readonly List<TableCell> _TableHeaderCells = new List<TableCell>();
        public List<TableCell> TableHeaderCells
        {
            get { return _TableHeaderCells; }
        }

        public string StatusMessage { get; set; }
    }
}

/*
 * Builds a printable RadTableDocument from an ExportableDataGrid. It keeps the columns that are
 * marked printable and are visible, adds a header row when column headers are shown, and then
 * hands the items to AddDataRows, which stops at MAX_TABLE_ROWS_LIMIT. Every cell's text passes
 * through AddCellValue, which places it inside a read-only range. The status message reports the
 * full item count, or a truncation warning when that count exceeds the limit.
 */
using Galtania.Silverlight.Extensions.TypeExtensions;
using Telerik.Windows.Documents.Layout;
using Telerik.Windows.Documents.Model;

namespace Galtania.Silverlight.Extensions.Printing
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;

	using Galtania.Silverlight.Extensions.Behaviors;
	using Galtania.Silverlight.Extensions.Controls;
	using Galtania.Silverlight.Extensions.Controls.Data;

	public class ExportableDataGridDocumentFactory : PrintingRadDocumentFactory
	{
		public override RadDocument CreateDocument(FrameworkElement documentSourceControl)
		{
			var exportableDataGrid = documentSourceControl as ExportableDataGrid;
			if (exportableDataGrid == null)
			{
				throw new ArgumentException("Diese Factory erwartet ein ExportableDataGrid als Quelle.", "documentSourceControl");
			}

			// A column is kept only if its IsPrintable attached value is true, it implements
			// IExportableDataGridColumn and it is Visible. The list follows grid order, and the
			// header loop and the data loop both index it, so their cells line up.
			var columnsFromGrid = exportableDataGrid.Columns.Where(col => (bool)col.GetValue(GridViewContextMenuBehavior.IsPrintableProperty)).OfType<IExportableDataGridColumn>().Where(item => item.Visibility == Visibility.Visible).ToList();

			var tableDoc = new RadTableDocument();
			var section = new Section();
			tableDoc.Sections.Add(section);

			var table = new Table()
			{
				CellPadding = new Padding(4, 4, 4, 0),
				Borders = new TableBorders(new Telerik.Windows.Documents.Model.Border(BorderStyle.Single, Colors.Black))
			};
			section.Blocks.Add(table);

			// Add header
			if (exportableDataGrid.HeadersVisibility.HasFlag(DataGridHeadersVisibility.Column))
			{
				var headerRow = new TableRow();
				for (int i = 0; i < columnsFromGrid.Count(); i++)
				{
					var cell = new TableCell();
					// Each header cell is registered in the document's TableHeaderCells collection
					// and is also added to the header row.
					tableDoc.TableHeaderCells.Add(cell);

					// UIElement headers are turned into text with GetTextRepresentation, and
					// string headers are used as they are. Anything else, such as null, gets a
					// numbered label: for the third column i is 2, so the label shows 3.
					object headerValue = columnsFromGrid[i].Header;
					if (headerValue is UIElement)
					{
						this.AddCellValue(cell, ((UIElement)headerValue).GetTextRepresentation(), RadTextAlignment.Left);
					}
					else
						if (headerValue is string)
					{
						this.AddCellValue(cell, (string)headerValue, RadTextAlignment.Left);
					}
					else
					{
						this.AddCellValue(cell, string.Format("Spalte {0}", i + 1), RadTextAlignment.Left);
					}

					// The cell width copies the grid column's on-screen ActualWidth.
					cell.PreferredWidth = new TableWidthUnit(columnsFromGrid[i].ActualWidth);
					headerRow.Cells.Add(cell);
				}
				table.Rows.Add(headerRow);
			}

			// Add rows for data
			var items = exportableDataGrid.ItemsSource == null ? Enumerable.Empty<object>() : exportableDataGrid.ItemsSource.Cast<object>();
			this.AddDataRows(table, items, columnsFromGrid);

			// Add status message
			int numberOfRows = items.Count();
			// With 1500 items and a limit of 1000, only 1000 rows are added and the warning is
			// formatted with 1000 and 1500.
			if (numberOfRows > MAX_TABLE_ROWS_LIMIT)
			{
				tableDoc.StatusMessage = string.Format(MAX_TABLE_ROWS_EXCEEDED_WARNING, MAX_TABLE_ROWS_LIMIT, numberOfRows);
			}
			else
			{
				tableDoc.StatusMessage = string.Format(TABLE_ROWS_IMPORT_SUCCESS, numberOfRows);
			}
			return tableDoc;
		}

		/// <summary>
		/// Walks the enumerator by hand so it stops after min(count, limit) rows. Each cell's text
		/// comes from the element that the column generates for that item.
		/// </summary>
		private void AddDataRows(Table table, IEnumerable<object> items, IList<IExportableDataGridColumn> columns)
		{
			var numberOfRowsToShow = Math.Min(items.Count(), MAX_TABLE_ROWS_LIMIT);
			var enumerator = items.GetEnumerator();
			for (int i = 0; i < numberOfRowsToShow && enumerator.MoveNext(); i++)
			{
				object item = enumerator.Current;
				var tableRow = new TableRow();

				for (int j = 0; j < columns.Count(); j++)
				{
					TableCell cell = new TableCell();
					var cellTextAlign = RadTextAlignment.Left;

					FrameworkElement generatedElement = columns[j].GetCellElement(item);
					string cellValue = generatedElement.GetTextRepresentation();

					if (cellValue != null)
					{
						double num;
						// Text that parses as a double under the current culture is right-aligned,
						// so "12.5" goes right and "abc" stays left.
						if (double.TryParse(cellValue, out num))
						{
							cellTextAlign = RadTextAlignment.Right;
						}
					}
					// A null text is printed as an empty string.
					this.AddCellValue(cell, cellValue ?? String.Empty, cellTextAlign);
					cell.PreferredWidth = new TableWidthUnit(columns[j].ActualWidth);
					tableRow.Cells.Add(cell);
				}

				table.Rows.Add(tableRow);
			}
		}

		private void AddCellValue(TableCell cell, string value, RadTextAlignment textAlign)
		{
			if (value != null)
			{
				// An empty value becomes a single space, so the span never has empty text.
				if (value.Length == 0)
				{
					value = " ";
				}

				var paragraph = new Paragraph();
				paragraph.TextAlignment = textAlign;
				paragraph.SpacingAfter = 0;

				var span = new Span();
				span.Text = value;

				// Start and end markers are paired and then placed around the span in that order,
				// which makes the cell text a read-only range.
				var rangeStart = new ReadOnlyRangeStart();
				var rangeEnd = new ReadOnlyRangeEnd();
				rangeEnd.PairWithStart(rangeStart);

				paragraph.Inlines.Add(rangeStart);
				paragraph.Inlines.Add(span);
				paragraph.Inlines.Add(rangeEnd);

				cell.Blocks.Add(paragraph);
			}
		}

		/// <summary>
		/// Creates a temporary GridViewCell whose DataContext is the item. It asks the Telerik
		/// column to build its cell element, sets that element as the cell's content and returns
		/// it.
		/// </summary>
		private static FrameworkElement GetCellElement(Telerik.Windows.Controls.GridViewColumn column, object dataItem)
		{
			var tempCell = new Telerik.Windows.Controls.GridView.GridViewCell();
			tempCell.DataContext = dataItem;
			var cellElement = column.CreateCellElement(tempCell, dataItem);
			tempCell.Content = cellElement;
			return cellElement;
		}
	}
}

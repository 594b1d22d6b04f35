/*
 * Extends the text column with a ColumnType string and the typed and exportable column interfaces,
 * whose explicit members forward to the inherited Visibility, Header and ActualWidth.
 * GetCellElement returns the realized content for an item. When the item has no realized row, it
 * builds a TextBlock inside a new detached cell whose DataContext is the item.
 */
namespace Galtania.Silverlight.Extensions.Controls.Data
{
	using System.Windows;
	using System.Windows.Controls;

	public class TypedDataGridTextColumn : DataGridTextColumn, ITypedDataGridColumn, IExportableDataGridColumn
	{
		public string ColumnType
		{
			get { return (string)GetValue(ColumnTypeProperty); }
			set { SetValue(ColumnTypeProperty, value); }
		}

		#region Dependancy Properties

		public static readonly DependencyProperty ColumnTypeProperty = DependencyProperty.Register("ColumnType", typeof(string), typeof(TypedDataGridTextColumn), new PropertyMetadata(string.Empty));

		#endregion

		public TypedDataGridTextColumn()
			: this(string.Empty)
		{
		}

		public TypedDataGridTextColumn
			(
				string columnType
			)
		{
			ColumnType = columnType;
		}

		public FrameworkElement GetCellElement(object dataItem)
		{
			FrameworkElement cellContent = GetCellContent(dataItem);
			if (cellContent == null)
			{
				DataGridCell dataGridCell = new DataGridCell();
				// The TextBlock is generated by the base text column for the detached cell.
				TextBlock textBlock = GenerateElement(dataGridCell, dataItem) as TextBlock;

				if
					(
						textBlock != null
						&&
						CellStyle != null
						&&
						dataGridCell.Style == null
					)
				{
					// CellStyle is applied only when a TextBlock was generated and the cell has no
					// style yet.
					dataGridCell.Style = CellStyle;
				}

				dataGridCell.Content = textBlock;
				dataGridCell.DataContext = dataItem;
				// Text is bound through the column's Binding after the DataContext is set, so the
				// TextBlock shows the bound value for dataItem.
				textBlock.SetBinding(TextBlock.TextProperty, Binding);
				cellContent = textBlock;
			}
			return cellContent;
		}


		#region ITypedDataGridColumn Members

		Visibility ITypedDataGridColumn.Visibility
		{
			get
			{
				return Visibility;
			}
			set
			{
				Visibility = value;
			}
		}

		#endregion

		#region IExportableDataGridColumn Members

		object IExportableDataGridColumn.Header
		{
			get
			{
				return Header;
			}
		}

		double IExportableDataGridColumn.ActualWidth
		{
			get
			{
				return ActualWidth;
			}
		}

		Visibility IExportableDataGridColumn.Visibility
		{
			get
			{
				return Visibility;
			}
		}

		#endregion
	}
}

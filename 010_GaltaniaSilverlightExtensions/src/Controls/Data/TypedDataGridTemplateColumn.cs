/*
 * Extends the template column with a ColumnType string and the typed and exportable column
 * interfaces, whose explicit members forward to the inherited Visibility, Header and ActualWidth.
 * GetCellElement returns the realized cell content for an item. When the item has no realized row,
 * it generates the template's element inside a new detached cell whose DataContext is the item.
 */
namespace Galtania.Silverlight.Extensions.Controls.Data
{
	using System.Windows;
	using System.Windows.Controls;

	public class TypedDataGridTemplateColumn : DataGridTemplateColumn, ITypedDataGridColumn, IExportableDataGridColumn
	{
		public string ColumnType
		{
			get { return (string)GetValue(ColumnTypeProperty); }
			set { SetValue(ColumnTypeProperty, value); }
		}

		#region Dependancy Properties

		public static readonly DependencyProperty ColumnTypeProperty = DependencyProperty.Register("ColumnType", typeof(string), typeof(TypedDataGridTemplateColumn), new PropertyMetadata(string.Empty));

		#endregion

		public TypedDataGridTemplateColumn()
			: this(string.Empty)
		{
		}

		public TypedDataGridTemplateColumn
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
				// GenerateElement builds from the column's template, and the new cell gives the
				// element a parent whose DataContext its bindings use.
				var frameworkElement = GenerateElement(dataGridCell, dataItem);

				if
					(
						frameworkElement != null
						&&
						CellStyle != null
						&&
						dataGridCell.Style == null
					)
				{
					// CellStyle is applied only when an element was generated and the cell has no
					// style yet.
					dataGridCell.Style = CellStyle;
				}

				dataGridCell.Content = frameworkElement;
				dataGridCell.DataContext = dataItem;
				cellContent = frameworkElement;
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

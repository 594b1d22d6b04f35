/*
 * Defines a read-only DataGrid column that shows its bound value through a DataTemplate, and adds
 * a ColumnType string and explicit members for the typed and exportable column interfaces. Each
 * generated cell is a ContentPresenter whose Content comes from the column's Binding and whose
 * ContentTemplate is the CellTemplate field, and editing reuses the same element.
 * RefreshCellContent applies a new CellTemplate to an existing presenter. GetCellElement returns
 * an item's content even without a realized row by building a detached cell.
 */
namespace Galtania.Silverlight.Extensions.Controls.Data
{
	using System;
	using System.Windows;
	using System.Windows.Controls;

	public class DataGridBoundTemplateColumn : DataGridBoundColumn, ITypedDataGridColumn, IExportableDataGridColumn
	{
		public string ColumnType
		{
			get { return (string)GetValue(ColumnTypeProperty); }
			set { SetValue(ColumnTypeProperty, value); }
		}

		#region Dependancy Properties

		public static readonly DependencyProperty ColumnTypeProperty = DependencyProperty.Register("ColumnType", typeof(string), typeof(DataGridBoundTemplateColumn), new PropertyMetadata(string.Empty));

		#endregion

		public DataGridBoundTemplateColumn()
			: this(string.Empty)
		{
		}

		public DataGridBoundTemplateColumn
			(
				string columnType
			)
		{
			// Columns start read-only; the editing element would only repeat the display element.
			IsReadOnly = true;
			ColumnType = columnType;
		}

		#region Fields

		private DataTemplate cellTemplate;

		#endregion

		public DataTemplate CellTemplate
		{
			get
			{
				return cellTemplate;
			}
			set
			{
				if (value != cellTemplate)
				{
					cellTemplate = value;
					NotifyPropertyChanged("CellTemplate");
				}
			}
		}

		protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
		{
			ContentPresenter contentPresenter = new ContentPresenter();
			contentPresenter.ContentTemplate = cellTemplate;

			// Content is bound through the column's Binding, so the template gets the bound value
			// and not the whole row item.
			contentPresenter.SetBinding(ContentPresenter.ContentProperty, Binding);

			return contentPresenter;
		}

		protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
		{
			return GenerateElement(cell, dataItem);
		}

		protected override void RefreshCellContent(FrameworkElement element, string propertyName)
		{
			// Other property names are ignored, and the cast expects the element that
			// GenerateElement built.
			if (propertyName.Equals("CellTemplate"))
				((ContentPresenter)element).ContentTemplate = cellTemplate;
		}

		public FrameworkElement GetCellElement(object dataItem)
		{
			// GetCellContent returns null when the item has no realized row in the grid; a
			// detached cell is then built.
			FrameworkElement cellContent = GetCellContent(dataItem);
			if (cellContent == null)
			{
				DataGridCell dataGridCell = new DataGridCell();


				ContentPresenter contentPresenter = new ContentPresenter();
				contentPresenter.ContentTemplate = cellTemplate;

				if
					(
						contentPresenter != null
						&&
						CellStyle != null
						&&
						dataGridCell.Style == null
					)
				{
					// CellStyle is applied only when the new cell has no style of its own.
					dataGridCell.Style = CellStyle;
				}

				dataGridCell.Content = contentPresenter;
				// The cell's DataContext is what the presenter's binding resolves against, so the
				// returned presenter shows the value for dataItem.
				dataGridCell.DataContext = dataItem;
				contentPresenter.SetBinding(ContentPresenter.ContentProperty, Binding);
				cellContent = contentPresenter;
			}
			return cellContent;
		}


		#region ITypedDataGridColumn Members

		/// <summary>
		/// The explicit interface members forward to the inherited column members.
		/// </summary>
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

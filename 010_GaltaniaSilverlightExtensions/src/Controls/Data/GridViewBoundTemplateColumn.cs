/*
 * Defines a grid column that shows the bound member through the column's CellTemplate inside a
 * ContentPresenter.
 */
namespace Galtania.Silverlight.Extensions.Controls.Data
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.GridView;

	public class GridViewBoundTemplateColumn : GridViewDataColumn
	{
		public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
		{
			// Reuses the cell's existing presenter, so recycled cells are bound again and not
			// rebuilt.
			var content = cell.Content as ContentPresenter ?? new ContentPresenter();

			// The binding to this column's CellTemplate carries template changes to cells that
			// already exist.
			content.SetBinding(ContentPresenter.ContentTemplateProperty, new Binding("CellTemplate") { Source = this });

			content.SetBinding(ContentPresenter.ContentProperty, DataMemberBinding);

			return content;
		}

		protected override void OnDataMemberBindingChanged()
		{
			// A new DataMemberBinding rebinds the whole grid; before the column belongs to a grid,
			// nothing happens.
			if (DataControl != null)
			{
				DataControl.Rebind();
			}
		}

		public GridViewBoundTemplateColumn()
      {
      }
	}
}

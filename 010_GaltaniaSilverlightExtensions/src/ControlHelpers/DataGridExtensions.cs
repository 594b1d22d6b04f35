namespace Galtania.Silverlight.Extensions.ControlHelpers
{
	using System.Collections.Generic;
	using System.Dynamic;
	using System.Linq;
	using System.Text;
	using System.Windows.Controls;
	using Galtania.Silverlight.Extensions.Behaviors;
	using Galtania.Silverlight.Extensions.Structures;
	using Telerik.Windows.Controls.GridView;

	public static class DataGridExtensions
	{
		private const double DATA_GRID_BORDER = 2.0;

		// The magic items compensate for a size issue when no data is present in data grids.
		//  1. 50.0 - an item composed of 2x33.0 when data is present minus 16.0.
		//  2. 20.0 - an item to compensate for losing 20.0 of height when the ColumnHeaders are visible but no data is present instead of both the headers and ColumnHeaders being visible.
		private const double DATA_GRID_BORDER_NO_DATA = 35.0;
		private const double DATA_GRID_BORDER_ALL_HEADERS = 50.0;
		private const double DATA_GRID_BORDER_COLUMN_HEADERS = 20.0;

		// This is the minimum width of a column in a GridView.
		private const double DATA_GRID_MIN_COLWIDTH = 20.0;


		public static IEnumerable<Telerik.Windows.Controls.GridViewColumn> HideNonExportableColumns(this GridViewDataControl grid)
		{
			List<Telerik.Windows.Controls.GridViewColumn> columns = new List<Telerik.Windows.Controls.GridViewColumn>();

			foreach (var column in grid.Columns)
			{
				if (column.IsVisible && !(bool)column.GetValue(GridViewContextMenuBehavior.IsExportableProperty))
				{
					column.IsVisible = false;
					columns.Add(column);
				}
			}
			return columns;
		}

		/// <summary>
		/// This is a universal method of taking a DataGrid and exposing the 
		/// selected items in a comma seperated values format.
		/// </summary>
		/// <param name="grid">
		/// The DataGrid to process.
		/// </param>
		/// <returns>
		/// The comma seperated values of the selected items of the DataGrid.
		/// </returns>
		public static string GetCSVData(this DataGrid grid)
		{
			var sb = new StringBuilder();

			foreach (var item in ((System.Windows.Controls.Primitives.MultiSelector)grid).SelectedItems.OfType<ICsvExportable>())
			{
				sb.AppendLine(item.ToCsvString());
			}

			return sb.ToString();
		}
	}
}

/*
 * Carries the column, cell and data item of a cell about to be created, as raised by
 * ExtendedGridViewComboBoxColumn; the constructor sets each value once.
 */
namespace Galtania.Silverlight.Extensions.Controls.Data
{
	using System;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.GridView;

	public class CreatingCellElementEventArgs : EventArgs
	{
		public GridViewBoundColumnBase Column { get; private set; }

		public GridViewCell Cell { get; private set; }

		public object DataItem { get; private set; }

		public CreatingCellElementEventArgs
			(
				GridViewBoundColumnBase column,
				GridViewCell cell,
				object dataItem
			)
		{
			Column = column;
			Cell = cell;
			DataItem = dataItem;
		}
	}
}

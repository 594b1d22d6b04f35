/*
 * Extends the combo box grid column to raise CreatingCellElement before each cell element is
 * built, so handlers can adjust the cell for its item.
 */
namespace Galtania.Silverlight.Extensions.Controls.Data
{
	using System;
	using System.Windows;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.GridView;

	public class ExtendedGridViewComboBoxColumn : GridViewComboBoxColumn, IExtendedGridViewColumn
	{
		public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
		{
			// A null data item raises no event, but the base element is still created.
			if (dataItem != null)
			{
				OnCreatingCellElement(cell, dataItem);
			}

			return base.CreateCellElement(cell, dataItem);
		}

		#region IExtendedGridViewColumn Members

		public event EventHandler<CreatingCellElementEventArgs> CreatingCellElement;

		public virtual void OnCreatingCellElement(GridViewCell cell, object dataItem)
		{
			if (CreatingCellElement != null)
				CreatingCellElement(this, new CreatingCellElementEventArgs(this, cell, dataItem));
		}

		#endregion
	}
}

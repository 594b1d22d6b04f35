/*
 * Defines a read-only grid column that numbers rows from 1 by each item's position in the grid's
 * Items, both on screen and in export.
 */
namespace Galtania.Silverlight.Extensions.Controls.Data
{
	using System.Windows;
	using System.Windows.Controls;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.GridView;
	using Telerik.Windows.Data;

	public class GridViewRowNumberColumn : Telerik.Windows.Controls.GridViewColumn, IExportableColumn
	{
		public GridViewRowNumberColumn()
		{
			IsReadOnly = true;
		}

		public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
		{
			// Recycled cells keep their TextBlock; only a new one gets right alignment.
			var textblock = cell.Content as TextBlock;

			if (textblock == null)
			{
				textblock = new TextBlock();
				textblock.TextAlignment = TextAlignment.Right;
			}

			// Numbers follow the current Items order, so the third item shows 3; an item not in
			// Items has index -1 and shows 0.
			textblock.Text = (DataControl.Items.IndexOf(dataItem) + 1).ToString();
			return textblock;
		}

		#region IExportableColumn Members

		public string DataFormatString { get; set; }

		public double ExportedElementWidth
		{
			get { return double.NaN; }
		}

		public object GetCellContent(object parameter)
		{
			return DataControl.Items.IndexOf(parameter) + 1;
		}

		#endregion
	}
}

/*
 * Base for factories that turn a control into a printable RadDocument, together with a shared row
 * limit and the status text formats. Create chooses a factory from the control's runtime type,
 * testing for a Telerik grid, then ExportableDataGrid, then RadChart. For any other control it
 * returns the shared null factory, whose CreateDocument returns null, so Create itself never
 * returns null.
 */
using Telerik.Windows.Documents.Model;

namespace Galtania.Silverlight.Extensions.Printing
{
	using System.Windows;

	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.GridView;

	public abstract class PrintingRadDocumentFactory
	{
		protected const int MAX_TABLE_ROWS_LIMIT = 1000;
		/// <summary>
		/// In the warning, {0} is the limit and {1} is the actual row count. In the success text,
		/// {0} is the row count.
		/// </summary>
		protected const string MAX_TABLE_ROWS_EXCEEDED_WARNING = "Die maximale Anzahl an Zeilen für den Druck ({0}) wurde überschritten. Ihre Tabelle ({1} Zeilen) wurde abgeschnitten.";
		protected const string TABLE_ROWS_IMPORT_SUCCESS = "Tabelle mit {0} Zeilen für Druck bereit.";

		public static PrintingRadDocumentFactory NullFactory { get { return _NullFactory; } }

		private static readonly PrintingRadDocumentFactory _NullFactory = new NullRadDocumentFactory();
		public abstract RadDocument CreateDocument(FrameworkElement documentSourceControl);


		private class NullRadDocumentFactory : PrintingRadDocumentFactory
		{
			public override RadDocument CreateDocument(FrameworkElement documentSourceControl)
			{
				return null;
			}
		}

		public static PrintingRadDocumentFactory Create(FrameworkElement sourceControl)
		{
			PrintingRadDocumentFactory factory = null;

			if (sourceControl is GridViewDataControl)
			{
				factory = new TelerikGridViewDocumentFactory();
			}
			else
				if (sourceControl is Controls.ExportableDataGrid)
			{
				factory = new ExportableDataGridDocumentFactory();
			}
			else
				if (sourceControl is RadChart)
			{
				factory = new RadChartDocumentFactory();
			}

			return factory ?? NullFactory;
		}

	}
}

/*
 * Creates a document that holds a picture of a RadChart. The chart is exported into a memory
 * stream, the stream is rewound to its start so the image is read from the beginning, and the
 * image is inserted and then stretched by StretchImages. The direct cast means that any control
 * which is not a RadChart throws InvalidCastException.
 */
using System.IO;
using Telerik.Windows.Documents.Model;

namespace Galtania.Silverlight.Extensions.Printing
{
	using Galtania.Silverlight.Extensions.TypeExtensions;

	using System.Windows;

	using Telerik.Windows.Controls;

	public class RadChartDocumentFactory : PrintingRadDocumentFactory
	{
		public override RadDocument CreateDocument(FrameworkElement documentSourceControl)
		{
			var tableDoc = new RadTableDocument();
			var section = new Section();
			tableDoc.Sections.Add(section);

			var chart = (RadChart)documentSourceControl;
			ImageInline image;
			using (var memoryStream = new MemoryStream())
			{
				chart.ExportToImage(memoryStream);
				memoryStream.Seek(0, SeekOrigin.Begin);
				image = new ImageInline(memoryStream);
			}
			tableDoc.InsertInline(image);
			tableDoc.StretchImages();

			return tableDoc;
		}
	}
}

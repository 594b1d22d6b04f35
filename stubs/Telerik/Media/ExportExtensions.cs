// Stand-in for Telerik UI for WPF, written from this project's callers: renders an element to an
// image with WPF's RenderTargetBitmap.
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Telerik.Windows.Media.Imaging
{
    public static class ExportExtensions
    {
        /// <summary>Renders the element at its current size, encodes it into the stream and rewinds the stream.</summary>
        public static void ExportToImage(this FrameworkElement element, Stream stream, BitmapEncoder encoder)
        {
            int width = (int)System.Math.Ceiling(element.ActualWidth);
            int height = (int)System.Math.Ceiling(element.ActualHeight);
            if (width == 0 || height == 0)
            {
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                element.Arrange(new Rect(element.DesiredSize));
                width = (int)System.Math.Ceiling(element.ActualWidth);
                height = (int)System.Math.Ceiling(element.ActualHeight);
            }
            var bitmap = new RenderTargetBitmap(System.Math.Max(width, 1), System.Math.Max(height, 1), 96, 96, PixelFormats.Pbgra32);
            // A white background keeps transparent parts readable in the image.
            var visual = new DrawingVisual();
            using (var context = visual.RenderOpen())
            {
                context.DrawRectangle(Brushes.White, null, new Rect(0, 0, width, height));
                var area = new Rect(0, 0, width, height);
                context.DrawRectangle(new VisualBrush(element) { ViewboxUnits = BrushMappingMode.Absolute, Viewbox = area }, null, area);
            }
            bitmap.Render(visual);
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            encoder.Save(stream);
            if (stream.CanSeek)
                stream.Position = 0;
        }
    }
}

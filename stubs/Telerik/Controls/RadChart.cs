// Stand-in for Telerik UI for WPF, written from this project's callers: a chart that keeps its
// series and renders itself to an image; no chart drawing engine.
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls.Charting;
using Telerik.Windows.Media.Imaging;

namespace Telerik.Windows.Controls
{
    public class RadChart : Control
    {
        static RadChart()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadChart), new FrameworkPropertyMetadata(typeof(RadChart)));
        }

        public ChartDefaultView DefaultView { get; } = new ChartDefaultView();

        /// <summary>Writes the chart as it is shown as PNG into the stream.</summary>
        public void ExportToImage(Stream stream)
        {
            ExportExtensions.ExportToImage(this, stream, new PngBitmapEncoder());
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public enum SeriesVisibility
    {
        Visible,
        Hidden,
    }

    public class ChartLegend : ItemsControl
    {
    }

    public class ChartDefaultView
    {
        public ChartArea ChartArea { get; } = new ChartArea();
    }

    public class ChartArea
    {
        public List<DataSeries> DataSeries { get; } = new List<DataSeries>();
    }

    public class DataSeries
    {
        public string LegendLabel { get; set; }

        public SeriesDefinition Definition { get; set; } = new SeriesDefinition();
    }

    public class SeriesDefinition
    {
        public SeriesVisibility Visibility { get; set; }
    }
}

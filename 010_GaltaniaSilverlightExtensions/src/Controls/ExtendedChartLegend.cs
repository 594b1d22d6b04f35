/*
 * Lets a click on a chart legend item hide or show the matching data series. The handler finds the
 * clicked element's parent and takes its first TextBlock as the label. It then walks up to the
 * enclosing RadChart and compares that label with each series' LegendLabel. Each match has its
 * visibility flipped and the label recolored.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Xaml.Behaviors;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class ExtendedChartLegend : ChartLegend
    {
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // Zet de datalijn op zichtbaar/onzichtbaar (door de Visibility te veranderen
            if (e.OriginalSource is FrameworkElement fe && fe.Parent != null)
            {
                // Searching under the clicked element's parent means a click on any part of the
                // legend item can reach its label; with no TextBlock, nothing changes.
                var tb = fe.Parent.ChildrenOfType<TextBlock>().FirstOrDefault();
                if (this.GetSelfAndAncestors().FirstOrDefault(item => item is RadChart) is RadChart chart && tb != null)
                {
                    foreach (var series in chart.DefaultView.ChartArea.DataSeries)
                    {
                        // The loop does not stop at the first match, so series sharing one label
                        // flip together.
                        if (series.LegendLabel.Equals(tb.Text))
                        {
                            series.Definition.Visibility = series.Definition.Visibility == SeriesVisibility.Visible
                                ? SeriesVisibility.Hidden
                                : SeriesVisibility.Visible;
                            // The color follows the new state: black when visible, gray when
                            // hidden.
                            tb.Foreground = series.Definition.Visibility == SeriesVisibility.Visible
                                ? new SolidColorBrush(Colors.Black)
                                : new SolidColorBrush(Colors.Gray);
                        }
                    }
                }
            }
        }
    }
}

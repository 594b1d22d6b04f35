// Stand-in for Microsoft.Xaml.Behaviors, written from this project's callers (ExtendedChartLegend).
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Microsoft.Xaml.Behaviors
{
    public static class DependencyObjectHelper
    {
        /// <summary>Yields the object and then its parents up the visual (else logical) tree.</summary>
        public static IEnumerable<DependencyObject> GetSelfAndAncestors(this DependencyObject dependencyObject)
        {
            while (dependencyObject != null)
            {
                yield return dependencyObject;
                dependencyObject = dependencyObject is Visual || dependencyObject is System.Windows.Media.Media3D.Visual3D
                    ? VisualTreeHelper.GetParent(dependencyObject) ?? LogicalTreeHelper.GetParent(dependencyObject)
                    : LogicalTreeHelper.GetParent(dependencyObject);
            }
        }
    }
}

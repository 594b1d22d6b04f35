using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace System.Windows
{
    public static class GaltaniaMVVMUIElementExtensions
    {
        /// <summary>
        /// Enumerates all visible descendants for a source element.
        /// </summary>
        /// <param name="source">The source element whose visible descendants is to be enumerated.</param>
        /// <returns>A collection that contains all visible descendants of the source element.</returns>
        public static IEnumerable<UIElement> EnumerateVisibleChildren(this UIElement source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            var count = VisualTreeHelper.GetChildrenCount(source);
            for (var i = 0; i < count; i++)
            {
                var child = (UIElement)VisualTreeHelper.GetChild(source, i);
                if (child.Visibility != Visibility.Visible) continue;
                yield return child;
                foreach (var descendant in EnumerateVisibleChildren(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}

// Stand-in for Telerik UI for WPF, written from this project's callers.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public static class ChildrenOfTypeExtensions
    {
        /// <summary>All visual descendants of type T, nearest first.</summary>
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var pending = new Queue<DependencyObject>();
            pending.Enqueue(element);
            while (pending.Count > 0)
            {
                var current = pending.Dequeue();
                if (!(current is Visual || current is System.Windows.Media.Media3D.Visual3D))
                    continue;
                int count = VisualTreeHelper.GetChildrenCount(current);
                for (int i = 0; i < count; i++)
                {
                    var child = VisualTreeHelper.GetChild(current, i);
                    if (child is T match)
                        yield return match;
                    pending.Enqueue(child);
                }
            }
        }

        /// <summary>The nearest visual descendant of type T, or null.</summary>
        public static T FindChildByType<T>(this DependencyObject element) where T : DependencyObject
        {
            return element.ChildrenOfType<T>().FirstOrDefault();
        }
    }
}

/*
 * Walks and queries WPF element trees and queues work on an element's dispatcher. Parent lookups
 * go through GetParent, which prefers a parent set with the CustomParent attached property and
 * otherwise uses the visual parent. ParentOfType, IsParentOf and the parent enumerations therefore
 * follow custom parents wherever one is assigned, while the Visual variants and the child
 * enumerations use only the visual tree. The enumerations are lazy iterators. The dispatcher
 * helpers return without waiting, and WaitForIdleAsync turns an idle-priority callback into a
 * task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Threading;

namespace System.Windows
{
    public static class GaltaniaMVVMDependencyObjectExtensions
    {
        /// <summary>
        /// Represents a custom parent object for a dependency object.
        /// </summary>
        public static readonly DependencyProperty CustomParentProperty = DependencyProperty.RegisterAttached("CustomParent", typeof(DependencyObject), typeof(GaltaniaMVVMDependencyObjectExtensions), new PropertyMetadata(null));



        public static DependencyObject GetCustomParent(this DependencyObject obj)
        { return (DependencyObject)obj.GetValue(CustomParentProperty); }

        public static void SetCustomParent(this DependencyObject obj, DependencyObject value)
        { obj.SetValue(CustomParentProperty, value); }

        public static DependencyObject GetParent(this DependencyObject source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            // A custom parent replaces the visual parent for this step only. The walk then
            // continues from the custom parent's own GetParent.
            return GetCustomParent(source) ?? VisualTreeHelper.GetParent(source);
        }

        public static TElement ParentOfType<TElement>(this DependencyObject source) where TElement : DependencyObject
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            // The search starts at the parent, so source itself never matches. If no ancestor is a
            // TElement, the loop ends with null, and the cast returns null.
            var parent = GetParent(source);
            while (parent != null)
            {
                if (parent is TElement) break;
                parent = GetParent(parent);
            }
            return (TElement)parent;
        }

        public static bool IsParentOf(this DependencyObject source, DependencyObject element)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element), "The parameter must not be null.");
            }
            // Starting from element's parent means an element is not its own parent. The final
            // comparison is false when the chain runs out, because source is non-null.
            element = GetParent(element);
            while (element != null)
            {
                if (element == source) break;
                element = GetParent(element);
            }
            return element == source;
        }

        public static DependencyObject GetVisualParent(this DependencyObject source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            // This ignores CustomParent, so IsVisualParentOf and IsParentOf can give different
            // answers where a custom parent is set.
            return VisualTreeHelper.GetParent(source);
        }

        public static bool IsVisualParentOf(this DependencyObject source, DependencyObject element)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element), "The parameter must not be null.");
            }
            element = GetVisualParent(element);
            while (element != null)
            {
                if (element == source) break;
                element = GetVisualParent(element);
            }
            return element == source;
        }

        public static IEnumerable<DependencyObject> EnumerateSelfAndParents(this DependencyObject source)
        {
            // Because this is an iterator, the null check runs when enumeration begins, not when
            // the method is called.
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            yield return source;
            source = GetParent(source);
            while (source != null)
            {
                yield return source;
                source = GetParent(source);
            }
        }

        public static IEnumerable<DependencyObject> EnumerateParents(this DependencyObject source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            source = GetParent(source);
            while (source != null)
            {
                yield return source;
                source = GetParent(source);
            }
        }

        public static IEnumerable<DependencyObject> EnumerateChildren(this DependencyObject source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            // The walk is depth-first and pre-order: a root with children A (whose child is A1)
            // and B yields A, A1, B.
            var count = VisualTreeHelper.GetChildrenCount(source);
            for (var i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(source, i);
                yield return child;
                foreach (var descendant in EnumerateChildren(child))
                {
                    yield return descendant;
                }
            }
        }

        public static IEnumerable<DependencyObject> EnumerateSelfAndChildren(this DependencyObject source)
        {
            if (source == null)
            {
                // The order is the same as EnumerateChildren, with source yielded first. The check
                // runs only once enumeration starts.
                throw new ArgumentNullException("source", "The parameter must not be null.");
            }
            yield return source;
            var count = VisualTreeHelper.GetChildrenCount(source);
            for (var i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(source, i);
                yield return child;
                foreach (var descendant in EnumerateChildren(child))
                {
                    yield return descendant;
                }
            }
        }

        public static TElement FindChild<TElement>(this DependencyObject source, string name) where TElement : FrameworkElement
        {
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name), "The parameter must not be null.");
            }
            // FirstOrDefault enumerates at once, so a null source throws here through
            // EnumerateChildren. The first match in depth-first order wins, or null is returned if
            // there is none.
            return EnumerateChildren(source).OfType<TElement>().FirstOrDefault(item => item.Name == name);
        }

        public static bool HasThreadAccess(this DependencyObject source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            // True only when called on the thread that owns the object's dispatcher.
            return source.Dispatcher.CheckAccess();
        }

        public static void BeginInvokeIdle(this DependencyObject source, Action action) { BeginInvoke(source, action, DispatcherPriority.ApplicationIdle); }

        public static void BeginInvokeNormal(this DependencyObject source, Action action) { BeginInvoke(source, action, DispatcherPriority.Normal); }

        public static void BeginInvoke(this DependencyObject source, Action action, DispatcherPriority priority)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action), "The parameter must not be null.");
            }
            // The action is queued and this returns at once, so exceptions from the action surface
            // on the dispatcher thread, not here.
            source.Dispatcher.BeginInvoke(action, priority);
        }

        public static Task WaitForIdleAsync(this DependencyObject source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source), "The parameter must not be null.");
            }
            var tcs = new TaskCompletionSource<bool>();
            // ApplicationIdle is a low priority, so the task completes only after work queued at
            // higher priorities has run.
            source.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
            {
                tcs.SetResult(true);
            }));
            return tcs.Task;
        }
    }
}

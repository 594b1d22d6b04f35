using System.Threading.Tasks;
using System.Windows;

namespace System.Windows
{
    public static class GaltaniaMVVMFrameworkElementExtensions
    {
        /// <summary>
        /// Gets the first data context of the specified generic type of the source element or its descendants.
        /// </summary>
        /// <typeparam name="T">The first data context of the specified type is to be get.</typeparam>
        /// <param name="element">The source element whose first data context of the specified type is to be get.</param>
        /// <returns>The first data context of the specified type of the source element or its descendants.</returns>
        public static T DataContextOfType<T>(this FrameworkElement element) where T : class
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element), "The parameter must not be null.");
            }
            while (true)
            {
                if (element.DataContext is T) return (T)element.DataContext;
                element = GaltaniaMVVMDependencyObjectExtensions.GetParent(element) as FrameworkElement;
                if (element == null) break;
            }
            return null;
        }

        public static Task WaitForLayoutAsync(this FrameworkElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element), "The parameter must not be null.");
            }
            var tcs = new TaskCompletionSource<bool>();
            EventHandler handler = null;
            handler = (sender, e) =>
            {
                element.LayoutUpdated -= handler;
                tcs.SetResult(true);
            };
            element.LayoutUpdated += handler;
            return tcs.Task;
        }
    }
}

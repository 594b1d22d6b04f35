using System.Windows;

namespace System
{
    public static class GaltaniaMVVMObjectExtensions
    {
        /// <summary>
        /// Gets the specified property path value of the source object using a dynamic binding.
        /// </summary>
        /// <param name="source">The source object whose specified property path value is to be get.</param>
        /// <param name="propertyPath">A <see cref="string"/> that represents the path to the property to get.</param>
        /// <returns>The specified path value of the source object.</returns>
        public static object GetValueUsingBinding(this object source, string propertyPath)
        {
            Target target = new Target();
            System.Windows.Data.BindingOperations.SetBinding(target, Target.ResultProperty, new System.Windows.Data.Binding
            {
                Path = new PropertyPath(propertyPath),
                Source = source,
                Mode = System.Windows.Data.BindingMode.OneTime
            });
            return target.Result;
        }

        private class Target : DependencyObject
        {
            public static readonly DependencyProperty ResultProperty = DependencyProperty.Register("Result", typeof(object), typeof(Target), null);

            public object Result { get => GetValue(ResultProperty); set => SetValue(ResultProperty, value); }
        }
    }
}

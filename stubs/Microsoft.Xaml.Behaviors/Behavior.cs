// Stand-in for Microsoft.Xaml.Behaviors, written from this project's callers (010 behaviors and controls).
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>A behavior that is attached to one DependencyObject at a time.</summary>
    public abstract class Behavior : DependencyObject
    {
        protected DependencyObject AssociatedObjectCore { get; private set; }

        internal void Attach(DependencyObject dependencyObject)
        {
            AssociatedObjectCore = dependencyObject;
            OnAttached();
        }

        internal void Detach()
        {
            OnDetaching();
            AssociatedObjectCore = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }

    /// <summary>A behavior for objects of type <typeparamref name="T"/>.</summary>
    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected T AssociatedObject => (T)AssociatedObjectCore;
    }
}

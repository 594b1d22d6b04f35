// Stand-in for Microsoft.Xaml.Behaviors, written from this project's callers (010 behaviors and controls).
using System;
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>A behavior that is attached to one DependencyObject at a time.</summary>
    public abstract class Behavior : DependencyObject
    {
        private readonly Type _AssociatedType;

        internal Behavior(Type associatedType)
        {
            _AssociatedType = associatedType;
        }

        protected DependencyObject AssociatedObjectCore { get; private set; }

        internal void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject == AssociatedObjectCore)
                return;
            if (AssociatedObjectCore != null)
                throw new InvalidOperationException("The behavior is already attached to another object.");
            if (dependencyObject != null && !_AssociatedType.IsInstanceOfType(dependencyObject))
                throw new InvalidOperationException($"The behavior can only be attached to a {_AssociatedType.Name}.");
            AssociatedObjectCore = dependencyObject;
            OnAttached();
        }

        internal void Detach()
        {
            if (AssociatedObjectCore == null)
                return;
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
        protected Behavior() : base(typeof(T))
        {
        }

        protected T AssociatedObject => (T)AssociatedObjectCore;
    }
}

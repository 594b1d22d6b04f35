/*
 * Routes every property-change notice through an ActionProvider that is created on first use.
 * Until one exists, notices go through a static ActionProvider path, and in both cases they end up
 * on the PropertyChanged event. SetProperty stores a value only when it differs, and its notice
 * carries the old and new values. RegisterDependingActions uses reflection to scan the runtime
 * type for methods, properties and IRelayCommand fields that carry DependsOnProperty names. It
 * wires a delegate into the provider for each name and records a matching removal, so that
 * UnregisterDependingActions can undo all of it. Names containing a dot are wired as
 * Action<object> handlers, and all other names as parameterless Actions.
 */
using Galtania.Framework.Common;
using Galtania.Framework.Windows.MVVM.Commands;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Galtania.Framework.Windows.MVVM
{
    public abstract class AbstractBusinessObjectBase : IAbstractBusinessObjectBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Created on first read and kept for the object's lifetime. The callback it is given is
        /// how its notices reach PropertyChanged subscribers.
        /// </summary>
        protected ActionProvider ActionProvider
        {
            get
            {
                if (this._ActionProvider == null)
                {
                    this._ActionProvider = new ActionProvider((e) => this.RaisePropertyChanged(e));
                }
                return this._ActionProvider;
            }
        }
        /// <summary>
        /// Stays null until ActionProvider is first read. OnPropertyChanged checks this field
        /// rather than the property, so raising a notice never creates a provider by itself.
        /// </summary>
        private ActionProvider _ActionProvider;

        /// <summary>
        /// Returns the provider's handle unchanged. What is held back, and when it is released, is
        /// decided by ActionProvider when the handle is disposed.
        /// </summary>
        protected IDisposable DeferNotifications()
        {
            return this.ActionProvider.DeferNotifications();
        }

        protected void AddPropertyAction(string propertyName, Action actionToAdd)
        {
            this.ActionProvider.AddPropertyAction(propertyName, actionToAdd);
        }

        protected void RemovePropertyAction(string propertyName, Action actionToRemove)
        {
            this.ActionProvider.RemovePropertyAction(propertyName, actionToRemove);
        }

        /// <summary>
        /// This public overload also passes this object to the provider, unlike the protected
        /// parameterless overloads.
        /// </summary>
        public void AddPropertyAction(string propertyName, Action<object> actionToAdd)
        {
            this.ActionProvider.AddPropertyAction(this, propertyName, actionToAdd);
        }

        public void RemovePropertyAction(string propertyName, Action<object> actionToRemove)
        {
            this.ActionProvider.RemovePropertyAction(propertyName, actionToRemove);
        }

        protected void SetPropertyActions(string propertyName, Action actionToSet)
        {
            this.ActionProvider.SetPropertyActions(propertyName, actionToSet);
        }

        protected Action GetPropertyActions(string propertyName)
        {
            return this.ActionProvider.GetPropertyActions(propertyName);
        }

        /// <summary>
        /// Builds a closure that raises a notice for the captured name each time it runs. It can
        /// serve as an action for another property, and the name is not checked.
        /// </summary>
        protected Action CreatePropertyChangeAction(string propertyName)
        {
            return () =>
            {
                this.OnPropertyChanged(propertyName);
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A null name becomes an empty string, which PropertyChanged listeners commonly treat as
        /// "all properties changed".
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName ?? string.Empty));
        }

        /// <summary>
        /// Example: with storage 5, passing 5 returns false and raises nothing. Passing 7 stores 7,
        /// raises a notice carrying old 5 and new 7, and returns true. Comparison uses
        /// object.Equals, so two nulls count as equal.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // This check runs before the comparison, so an empty name throws even when the value
            // is unchanged.
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName", "The parameter must not be null or empty.");
            }

            if (Equals(storage, value))
            {
                return false;
            }

            var oldValue = storage;
            storage = value;
            this.OnPropertyChanged(new ExtendedPropertyChangedEventArgs(propertyName, oldValue, value));
            return true;
        }

        /// <summary>
        /// Every notice passes through this hook. An override that skips the base call stops both
        /// the dependent actions and the PropertyChanged event.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this._ActionProvider != null)
            {
                this._ActionProvider.Notify(e);
            }
            else
            {
                // With no provider yet, the static NotifyExternal path is used with
                // RaisePropertyChanged as its target. This avoids creating a provider just to
                // raise a notice.
                ActionProvider.NotifyExternal(this.RaisePropertyChanged, e);
            }

        }

        /// <summary>
        /// Static pass-throughs to ActionProvider members of the same names. They keep no state of
        /// their own here.
        /// </summary>
        public static bool HasPropertyChangeInfo
        {
            get
            {
                return ActionProvider.HasPropertyChangeInfo;
            }
        }
        public static string PropertyChangePropertyName
        {
            get
            {
                return ActionProvider.PropertyChangePropertyName;
            }
        }
        public static object PropertyChangeOldValue
        {
            get
            {
                return ActionProvider.PropertyChangeOldValue;
            }
        }
        public static object PropertyChangeNewValue
        {
            get
            {
                return ActionProvider.PropertyChangeNewValue;
            }
        }
        public static object PropertyChangeUnsetValue
        {
            get
            {
                return ActionProvider.PropertyChangeUnsetValue;
            }
        }

        /// <summary>
        /// The only place PropertyChanged is invoked. The ?. operator reads the handler once, so a
        /// subscriber leaving at the same moment cannot cause a null dereference.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs e)
        {
            this.PropertyChanged?.Invoke(this, e);
        }


        /// <summary>
        /// Wiring happens once per object. A non-null removal list means the wiring is already in
        /// place, so later calls do nothing until UnregisterDependingActions clears the list.
        /// </summary>
        protected void RegisterDependingActions()
        {
            if (this._UnregisterDependingActions != null)
            {
                return;
            }

            this._UnregisterDependingActions = new List<Action>();
            // GetType gives the runtime type, so members declared on the derived class are scanned
            // as well.
            Type t = this.GetType();

            foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Methods returning bool are skipped. Methods with any other return type, void
                // included, still go through the attribute lookup.
                if (!method.ReturnType.Equals(typeof(bool)))
                {
                    // One delegate per member is built lazily and reused for all of that member's
                    // names. Because of this, each removal closure passes exactly the instance
                    // that was added.
                    Action action = null;
                    Action<object> externalAction = null;
                    foreach (string propertyName in DependsOnPropertyAttribute.GetDependingProperties(method))
                    {
                        string tempPropertyName = propertyName;
                        // A dotted name such as Customer.Name is wired in the Action<object> form.
                        // CreateDelegate throws if the method's signature does not match the
                        // requested delegate type.
                        if (propertyName.IndexOf('.') != -1)
                        {
                            if (externalAction == null)
                            {
                                externalAction = (Action<object>)method.CreateDelegate(typeof(Action<object>), this);
                            }

                            // The removal is recorded just before the add, and it captures this
                            // name and this delegate.
                            this._UnregisterDependingActions.Add(() => this.RemovePropertyAction(tempPropertyName, externalAction));
                            this.AddPropertyAction(tempPropertyName, externalAction);
                        }
                        else
                        {
                            if (action == null)
                            {
                                action = (Action)method.CreateDelegate(typeof(Action), this);
                            }

                            this._UnregisterDependingActions.Add(() => this.RemovePropertyAction(tempPropertyName, action));
                            this.AddPropertyAction(tempPropertyName, action);
                        }
                    }

                }
            }
            // A property gets a generated delegate that raises a notice under the property's own
            // name. A computed property therefore refreshes whenever any of its listed sources
            // changes.
            foreach (PropertyInfo property in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                Action action = null;
                Action<object> externalAction = null;
                foreach (string propertyName in DependsOnPropertyAttribute.GetDependingProperties(property))
                {
                    string tempPropertyName = propertyName;
                    if (propertyName.IndexOf('.') != -1)
                    {
                        if (externalAction == null)
                        {
                            string targetPropertyName = property.Name;
                            externalAction = (sender) => this.OnPropertyChanged(targetPropertyName);
                        }

                        this._UnregisterDependingActions.Add(() => this.RemovePropertyAction(tempPropertyName, externalAction));
                        this.AddPropertyAction(tempPropertyName, externalAction);
                    }
                    else
                    {
                        if (action == null)
                        {
                            string targetPropertyName = property.Name;
                            action = () => this.OnPropertyChanged(targetPropertyName);
                        }

                        this._UnregisterDependingActions.Add(() => this.RemovePropertyAction(tempPropertyName, action));
                        this.AddPropertyAction(tempPropertyName, action);
                    }
                }
            }
            // Only non-public instance fields are scanned, and only those whose type implements
            // IRelayCommand are considered.
            foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (typeof(IRelayCommand).IsAssignableFrom(field.FieldType))
                {
                    Action action = null;
                    Action<object> externalAction = null;
                    foreach (string propertyName in DependsOnPropertyAttribute.GetDependingProperties(field))
                    {
                        string tempPropertyName = propertyName;
                        if (propertyName.IndexOf('.') != -1)
                        {
                            if (externalAction == null)
                            {
                                // The compiled lambda reads the field each time it runs. A command
                                // assigned after registration is still reached, and a field that
                                // is still null is skipped. Expression.Call resolves the method by
                                // name while the tree is built, and throws if the field's type has
                                // no match.
                                MemberExpression fieldExpression = Expression.Field(Expression.Constant(this), field);
                                ParameterExpression dummyParam = Expression.Parameter(typeof(object));
                                externalAction = Expression.Lambda<Action<object>>(
                                    Expression.IfThen(
                                        Expression.NotEqual(fieldExpression, Expression.Constant(null)),
                                        Expression.Call(
                                            fieldExpression,
                                            "RaiseCanExecuteChangedExternal",
                                            null,
                                            dummyParam)
                                        ),
                                    dummyParam
                                    ).Compile();
                            }

                            this._UnregisterDependingActions.Add(() => this.RemovePropertyAction(tempPropertyName, externalAction));
                            this.AddPropertyAction(tempPropertyName, externalAction);
                        }
                        else
                        {
                            if (action == null)
                            {
                                MemberExpression fieldExpression = Expression.Field(Expression.Constant(this), field);
                                action = Expression.Lambda<Action>(
                                    Expression.IfThen(
                                        Expression.NotEqual(fieldExpression, Expression.Constant(null)),
                                        Expression.Call(
                                            fieldExpression,
                                            "RaiseCanExecuteChanged",
                                            null)
                                        )
                                    ).Compile();
                            }

                            this._UnregisterDependingActions.Add(() => this.RemovePropertyAction(tempPropertyName, action));
                            this.AddPropertyAction(tempPropertyName, action);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs every recorded removal, then clears the list so RegisterDependingActions can wire
        /// everything again. Calling this before any registration does nothing.
        /// </summary>
        protected void UnregisterDependingActions()
        {
            if (this._UnregisterDependingActions == null)
            {
                return;
            }

            this._UnregisterDependingActions.ForEach(item => item());
            this._UnregisterDependingActions = null;
        }

        /// <summary>
        /// Null means nothing is registered. Otherwise the list holds one removal closure for each
        /// wired name.
        /// </summary>
        private List<Action> _UnregisterDependingActions;

    }
}

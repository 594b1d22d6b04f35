/*
 * Gives an observable collection the property-change plumbing of a business object. An action
 * provider maps property names to callbacks, and SetProperty raises change events carrying old and
 * new values. RegisterDependingActions reads DependsOnPropertyAttribute from the concrete type's
 * properties and methods, so a change to a named property re-raises or calls the dependent member.
 * Each registration stores an undo closure that UnregisterDependingActions runs, after which
 * registration can run again.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Galtania.Framework.Common;
using Galtania.Framework.Common.Collections;

namespace Galtania.Framework.Windows.MVVM {
	public abstract partial class AbstractBusinessObjectCollection<TItem> : GaltaniaObservableCollection<TItem>, IAbstractBusinessObjectBase where TItem: class {
		protected AbstractBusinessObjectCollection() {}
		protected AbstractBusinessObjectCollection(Action<TItem> addItemCallback, Action<TItem> removeItemCallback): base(addItemCallback, removeItemCallback) {}

		#region Action Provider
		private ActionProvider _ActionProvider;
		protected IDisposable DeferNotifications() {
			return this.ActionProvider.DeferNotifications();
		}
		private void ActionProvider_NotificationsSuspended(object sender, EventArgs e) {
			this.SuspendNotifications();
		}
		private void ActionProvider_NotificationsResumed(object sender, EventArgs e) {
			this.ResumeNotifications();
		}
		protected void AddPropertyAction(string propertyName, Action actionToAdd) {
			this.ActionProvider.AddPropertyAction(propertyName, actionToAdd);
		}
		protected void RemovePropertyAction(string propertyName, Action actionToRemove) {
			this.ActionProvider.RemovePropertyAction(propertyName, actionToRemove);
		}
		/// <summary>
		/// Public overload used for dotted names in RegisterDependingActions; unlike the protected
		/// overload it passes this collection to the provider.
		/// </summary>
		public void AddPropertyAction(string propertyName, Action<object> actionToAdd) {
			this.ActionProvider.AddPropertyAction(this, propertyName, actionToAdd);
		}
		public void RemovePropertyAction(string propertyName, Action<object> actionToRemove) {
			this.ActionProvider.RemovePropertyAction(propertyName, actionToRemove);
		}
		/// <summary>
		/// Equal values by Object.Equals return false and raise nothing: storing 5 over 5 is a
		/// no-op, while 5 over 3 assigns and raises ExtendedPropertyChangedEventArgs with old 3 and
		/// new 5. An explicit null or empty name throws.
		/// </summary>
		protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null) {
			if (string.IsNullOrEmpty(propertyName)) {
				throw new ArgumentNullException(nameof(propertyName), "The parameter must not be null or empty.");
			}
			if (object.Equals(storage, value)) {
				return false;
			}
			T oldValue = storage;
			storage = value;
			this.OnPropertyChanged(new ExtendedPropertyChangedEventArgs(propertyName, oldValue, value));
			return true;
		}
		/// <summary>
		/// A null name becomes an empty string, which by the INotifyPropertyChanged convention
		/// means all properties changed.
		/// </summary>
		protected void OnPropertyChanged([CallerMemberName] string propertyName = null) {
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(propertyName ?? string.Empty));
		}
		protected Action CreatePropertyChangeAction(string propertyName) {
			// Compiles a call to the string overload of OnPropertyChanged on this instance with
			// the fixed name, giving one delegate reference that can be added and later removed.
			return Expression.Lambda<Action>(Expression.Call(Expression.Constant(this), nameof(this.OnPropertyChanged), null, Expression.Constant(propertyName))).Compile();
		}
		public static bool HasPropertyChangeInfo {
			get { return ActionProvider.HasPropertyChangeInfo; }
		}
		public static string PropertyChangePropertyName {
			get { return ActionProvider.PropertyChangePropertyName; }
		}
		public static object PropertyChangeOldValue {
			get { return ActionProvider.PropertyChangeOldValue; }
		}
		public static object PropertyChangeNewValue {
			get { return ActionProvider.PropertyChangeNewValue; }
		}
		public static object PropertyChangeUnsetValue {
			get { return ActionProvider.PropertyChangeUnsetValue; }
		}
		#endregion
		#region DependsOnPropertyAttribute
		List<Action> _UnregisterDependingActions;
		/// <summary>
		/// A non-null list means the actions are already attached, so repeated calls add nothing
		/// until UnregisterDependingActions clears it.
		/// </summary>
		protected void RegisterDependingActions() {
			if (_UnregisterDependingActions != null) {
				return;
			}
			this._UnregisterDependingActions = new List<Action>();
			Type type = this.GetType();
			foreach (PropertyInfo propertyInfo in type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) {
				Action action = null;
				Action<object> externalAction = null;
				foreach (string dependingPropertyName in DependsOnPropertyAttribute.GetDependingProperties(propertyInfo)) {
					string tempPropertyName = dependingPropertyName;
					// A dotted name such as Owner.Name uses the Action<object> overload, and a
					// plain name uses the parameterless one. Each member gets at most one delegate
					// of each kind, created lazily and shared by all its names, so removal finds
					// the same reference.
					if (dependingPropertyName.IndexOf('.') != -1) {
						if (externalAction == null) {
							// The object parameter is ignored; the delegate only raises a change
							// for this property's own name.
							externalAction = Expression.Lambda<Action<object>>(Expression.Call(Expression.Constant(this), nameof(this.OnPropertyChanged), null, Expression.Constant(propertyInfo.Name)), Expression.Parameter(typeof(object))).Compile();
						}
						_UnregisterDependingActions.Add(() => RemovePropertyAction(tempPropertyName, externalAction));
						this.AddPropertyAction(tempPropertyName, externalAction);
					} else {
						if (action == null) {
							action = CreatePropertyChangeAction(propertyInfo.Name);
						}
						_UnregisterDependingActions.Add(() => RemovePropertyAction(tempPropertyName, action));
						this.AddPropertyAction(tempPropertyName, action);
					}
				}
			}
			// Methods are bound directly instead. One depending on a dotted name must take a
			// single object argument, and one on a plain name must take none, or CreateDelegate
			// throws ArgumentException.
			foreach (MethodInfo methodInfo in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) {
				Action action = null;
				Action<object> externalAction = null;
				foreach (string dependingPropertyName in DependsOnPropertyAttribute.GetDependingProperties(methodInfo)) {
					string tempPropertyName = dependingPropertyName;
					if (dependingPropertyName.IndexOf('.') != -1) {
						if (externalAction == null) {
							externalAction = (Action<object>) methodInfo.CreateDelegate(typeof(Action<object>), this);
						}
						_UnregisterDependingActions.Add(() => RemovePropertyAction(tempPropertyName, externalAction));
						this.AddPropertyAction(tempPropertyName, externalAction);
					} else {
						if (action == null) {
							action = (Action) methodInfo.CreateDelegate(typeof(Action), this);
						}
						_UnregisterDependingActions.Add(() => RemovePropertyAction(tempPropertyName, action));
						this.AddPropertyAction(tempPropertyName, action);
					}
				}
			}
		}
		protected void UnregisterDependingActions() {
			if (this._UnregisterDependingActions == null) {
				return;
			}
			// Each closure removes one name and delegate pair.
			this._UnregisterDependingActions.ForEach(item => item());
			this._UnregisterDependingActions = null;
		}
		#endregion
	}
}

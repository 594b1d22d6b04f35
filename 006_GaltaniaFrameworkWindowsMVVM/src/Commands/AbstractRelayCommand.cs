/*
 * Base for named commands whose execute and availability checks are delegates supplied by derived
 * classes. CanExecuteChanged subscriptions are kept only when HasCanExecuteAction is true. The
 * first subscriber causes a callback to be registered, on the delegate's target business object,
 * for each property that DependsOnPropertyAttribute lists for the delegate's method, and the last
 * unsubscribe removes those callbacks. A change of such a property then flows through
 * RaiseCanExecuteChangedExternal to RaiseCanExecuteChanged. Helpers convert untyped parameters and
 * turn a pending asynchronous availability check into false plus a later re-query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Galtania.Framework.Common;

namespace Galtania.Framework.Windows.MVVM.Commands
{
	using System.Threading.Tasks;

	/// <summary>
	/// This abstract class implements an abstract business command.
	/// </summary>
	public abstract class AbstractRelayCommand : IRelayCommand, IRaisableCommand, ICommand
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="AbstractRelayCommand"/> class.
		/// </summary>
		/// <param name="name">
		/// The name of the business command.
		/// </param>
		protected AbstractRelayCommand(string name)
		{
			Name = name;
		}
		#endregion // Constructor

		#region IRelayCommand Members

		/// <inheritdoc/>
		public string Name { get; }

		/// <inheritdoc/>
		public Type OwnerType
		{
			get
			{
				// A delegate over an instance method yields the runtime type of its bound object;
				// a static method has no target, so its declaring type is used; with no execute
				// delegate the result is null.
				return ExecuteDelegate?.Target?.GetType() ?? ExecuteDelegate?.Method.DeclaringType;
			}
		}
		#endregion // IRelayCommand Members

		#region Variables

		/// <summary>
		/// <see cref="CanExecuteChanged"/>
		/// </summary>
		private EventHandler _CanExecuteChanged;

		/// <summary>
		/// <see cref="DependingProperties"/>
		/// </summary>
		private IList<String> _DependingProperties;
		#endregion Variables

		#region ICommand Members

		/// <summary>
		/// Gets the execute delegate that was passed in the constructor of <see cref="AbstractRelayCommand{TOwner, TParameter}"/>.
		/// </summary>
		protected abstract Delegate ExecuteDelegate { get; }

		/// <summary>
		/// Gets the can execute delegate that is either passed in the constructor of <see cref="AbstractRelayCommand{TOwner, TParameter}"/>.
		/// By default returns <c>null</c>.
		/// </summary>
		protected abstract Delegate CanExecuteDelegate { get; }

		/// <summary>
		/// Gets whether CanExecute can change, so that <see cref="CanExecuteChanged"/> handlers are kept.
		/// By default <c>true</c> when a can execute delegate exists.
		/// </summary>
		protected virtual bool HasCanExecuteAction => CanExecuteDelegate != null;

		/// <inheritdoc/>
		public abstract bool CanExecute(object parameter);

		/// <inheritdoc/>
		public abstract void Execute(object parameter);

		/// <inheritdoc/>
		public event EventHandler CanExecuteChanged
		{
			add
			{
				// Without an availability check (HasCanExecuteAction), handlers are not stored and
				// will never be called, and no property callbacks are registered.
				if (HasCanExecuteAction)
				{
					// Registration happens only on the change from no subscribers to at least one,
					// so the property callbacks are added once however many handlers subscribe.
					var hasValue = _CanExecuteChanged != null;
					_CanExecuteChanged += value;
					if (!hasValue && _CanExecuteChanged != null)
					{
						RegisterDependingActions();
					}
				}
			}
			remove
			{
				if (HasCanExecuteAction)
				{
					// This mirrors add: with two subscribers, callbacks are removed only on the
					// second removal. Removing a handler that was never added leaves the list
					// non-null and unregisters nothing.
					var hasValue = _CanExecuteChanged != null;
					_CanExecuteChanged -= value;
					if (hasValue && _CanExecuteChanged == null)
					{
						UnregisterDependingActions();
					}
				}
			}
		}

		/// <summary>
		/// Registers all property dependent methods at the depending properties of the can execute delegate.
		/// </summary>
		private void RegisterDependingActions()
		{
			// The list starts as null, which makes this comparison false, so the first call goes
			// on to look up the properties; an empty list cached by an earlier call returns here
			// at once.
			if (_DependingProperties?.Count == 0)
			{
				return;
			}

			// Callbacks can only be attached to a target implementing IAbstractBusinessObjectBase;
			// for any other target, or a static method, an empty list is cached so later
			// subscriptions skip the lookup.
			var target = CanExecuteDelegate?.Target as IAbstractBusinessObjectBase;

			if (target == null)
			{
				_DependingProperties = Array.Empty<String>();
				return;
			}

			// The attribute lookup runs once per command; the cached list is reused by later
			// registrations and by UnregisterDependingActions.
			_DependingProperties ??= DependsOnPropertyAttribute.GetDependingProperties(CanExecuteDelegate.Method).AsArray();

			if (_DependingProperties.Count == 0)
			{
				return;
			}

			foreach (var dependingProperty in _DependingProperties)
			{
				// Every listed property gets the same callback, so a change to any of them raises
				// CanExecuteChanged.
				target.AddPropertyAction(dependingProperty, RaiseCanExecuteChangedExternal);
			}
		}

		/// <summary>
		/// Unregisters all registered property dependent methods from the depending properties of the can execute delegate.
		/// </summary>
		private void UnregisterDependingActions()
		{
			// A null or empty list means nothing was registered, so there is nothing to remove.
			if (_DependingProperties == null || _DependingProperties.Count == 0)
			{
				return;
			}

			// The same target and property list as registration are used, so each added callback
			// is matched by one removal.
			var target = (IAbstractBusinessObjectBase)CanExecuteDelegate?.Target;

			foreach (var dependingProperty in _DependingProperties)
			{
				target.RemovePropertyAction(dependingProperty, RaiseCanExecuteChangedExternal);
			}
		}
		#endregion ICommand Members

		#region Events

		/// <inheritdoc/>
		public event EventHandler<CommandExecutedEventArgs> Executed;

		/// <summary>
		/// Returns the internal handler for the <see cref="Executed"/> event.
		/// </summary>
		protected EventHandler<CommandExecutedEventArgs> ExecutedInternal => Executed;

		/// <summary>
		/// This event is triggered before any command from any type is executed.
		/// No business logic object has control over this event.
		/// </summary>
		public static event EventHandler<CommandExecutingEventArgs> CommandExecuting;

		/// <summary>
		/// Returns the internal handler for the <see cref="CommandExecuting"/> event.
		/// </summary>
		protected static EventHandler<CommandExecutingEventArgs> CommandExecutingInternal => CommandExecuting;

		/// <summary>
		/// This event is triggered after any command from any type has been executed.
		/// No business logic object has control over this event.
		/// </summary>
		public static event EventHandler<CommandExecutedEventArgs> CommandExecuted;

		/// <summary>
		/// Returns the internal handler for the <see cref="CommandExecuted"/> event.
		/// </summary>
		protected static EventHandler<CommandExecutedEventArgs> CommandExecutedInternal => CommandExecuted;

		/// <summary>
		/// Raise this event only internal inside of sub classes of AbstractBusinessCommand.
		/// </summary>
		public void RaiseCanExecuteChanged()
		{
			// Taking a snapshot keeps handlers added or removed during the loop from changing
			// which handlers are called this time.
			var changedCallbacks = _CanExecuteChanged;

			if (changedCallbacks != null)
			{
				// Each handler is called on its own, so an ignored COM failure in one still lets
				// the rest run; any other exception propagates and stops the loop.
				foreach (EventHandler changedCallback in changedCallbacks.GetInvocationList())
				{
					try
					{
						changedCallback(this, EventArgs.Empty);
					}
					// 0x80004005 - E_FAIL - Catch .NET Method calls on disposed COM Objects
					catch (COMException ex) when (ex.HResult.Equals(unchecked((Int32)0x80004005)))
					{
						// Ignore COM object call failed. In this case this method is called after the COM Object got disposed but
						// we don't have control about our event subscriber.
					}
				}
			}
		}

		/// <summary>
		/// Raise this event only internal outside of sub classes of AbstractBusinessCommand.
		/// Raise <see cref="CanExecuteChanged"/> event for all properties on "external" object.
		/// </summary>
		/// <param name="sender">sender</param>
		public void RaiseCanExecuteChangedExternal(object sender)
		{
			// The sender is ignored; the signature matches the property callback passed to
			// AddPropertyAction.
			RaiseCanExecuteChanged();
		}
		#endregion Events

		#region Methods

		/// <summary>
		/// Converts a value object to a typed value by the specified converter or by boxing.
		/// </summary>
		/// <typeparam name="TParameter">
		/// Type of the typed parameter.
		/// </typeparam>
		/// <param name="value">
		/// The value to be converted.
		/// </param>
		/// <param name="converter">
		/// The converter.
		/// Can be <c>null</c>.
		/// </param>
		/// <returns>
		/// The converted value.
		/// </returns>
		internal static TParameter ConvertValue<TParameter>(Object value, Func<Object, TParameter> converter)
		{
			TParameter result;

			// Convert object to value with given converter
			// If no converter has been specified box value
			if (converter != null)
			{
				// A supplied converter always wins, even for null or already-typed values.
				result = converter(value);
			}

			// Object is NULL or TParameter --> Passthrough
			else if (value == null || value is TParameter)
			{
				// A value that is null or already of the target type is cast without any
				// conversion.
				result = (TParameter)value;
			}

			// TParameter is an enum
			else
			{
				// For Nullable<T>, the enum check uses T; for example, an int 2 passed for an enum
				// parameter becomes the text "2", which Enum.Parse maps to the member with value
				// 2.
				var underlyingType = Nullable.GetUnderlyingType(typeof(TParameter)) ?? typeof(TParameter);
				if (underlyingType != null && underlyingType.IsEnum)
				{
					result = (TParameter)Enum.Parse(underlyingType, value.ToString());
				}

				// Default: Passthrough
				else
				{
					// Casting from object is an unboxing or reference conversion, so it throws
					// InvalidCastException when the runtime type does not fit.
					result = (TParameter)value;
				}
			}

			return result;
		}

		/// <summary>
		/// Awaits the command check task and returns the result.
		/// The result is <c>false</c> if the task fails or was canceled.
		/// In other cases awaits the task asynchronously and raises the <see cref="RaiseCanExecuteChanged"/> event.
		/// </summary>
		/// <param name="canExecuteTask">
		/// The command check task.
		/// </param>
		/// <returns>
		/// The result status.
		/// <c>true</c> if the target method can be executed, otherwise <c>false</c>.
		/// </returns>
		public bool CheckCanExecuteAsync(Task<Boolean> canExecuteTask)
		{
			if (canExecuteTask == null)
			{
				throw new ArgumentNullException(nameof(canExecuteTask), "The parameter must not be null.");
			}

			bool result;
			// Reading Result does not block here, because the task has already run to completion.
			if (canExecuteTask.Status == TaskStatus.RanToCompletion)
			{
				result = canExecuteTask.Result;
			}
			else if (canExecuteTask.Status == TaskStatus.Faulted || canExecuteTask.Status == TaskStatus.Canceled)
			{
				// A failed or canceled check counts as unavailable, and no re-query is scheduled.
				result = false;
			}
			else
			{
				// Unfortunately, the command can not be executed yet, so wait for the task asynchronously
				canExecuteTask
					.ContinueWith(
						t => RaiseCanExecuteChanged(),
						System.Threading.CancellationToken.None,
						TaskContinuationOptions.OnlyOnRanToCompletion,
						TaskScheduler.FromCurrentSynchronizationContext()
					);
				// Until the task finishes, the command reports unavailable. The continuation runs
				// only on success, on the caller's synchronization context, and raises
				// CanExecuteChanged so bound controls ask again and reach the completed-task
				// branch above.
				result = false;
			}

			return result;
		}

		#endregion // Methods
	}
}

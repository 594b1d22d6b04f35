/*
 * Wraps an asynchronous two-argument delegate as a command whose parameter must be a two-item
 * list. Each item passes through ConvertValue with its own optional converter before reaching the
 * check or the task. ExecuteAsync raises the executing notification with the converted pair as a
 * Tuple and then starts the task. When executed handlers exist, it schedules them as a
 * continuation on the synchronization context current at call time, passing the task's exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Galtania.Framework.Windows.MVVM.Commands
{
    public class AsyncRelayCommand<TParameter1, TParameter2> : AbstractRelayCommand, IAsyncCommand
    {
        #region Members

        private readonly Func<TParameter1, TParameter2, bool> _CanExecuteAction;

        private readonly Func<TParameter1, TParameter2, Task> _ExecuteAction;

        private readonly Func<object, TParameter1> _Converter1;

        private readonly Func<object, TParameter2> _Converter2;

        #endregion

        #region Konstruktoren

        public AsyncRelayCommand(Func<TParameter1, TParameter2, Task> executeAction, [CallerMemberName] string name = null)
            : this(executeAction, null, null, null, name)
        {
        }

        public AsyncRelayCommand(Func<TParameter1, TParameter2, Task> executeAction, Func<TParameter1, TParameter2, bool> canExecuteAction, [CallerMemberName] string name = null)
            : this(executeAction, canExecuteAction, null, null, name)
        {
        }

        public AsyncRelayCommand(Func<TParameter1, TParameter2, Task> executeAction, Func<TParameter1, TParameter2, bool> canExecuteAction, Func<object, TParameter1> converter1, Func<object, TParameter2> converter2, [CallerMemberName] string name = null)
            : base(name)
        {
            if (executeAction == null)
            {
                throw new ArgumentNullException(nameof(executeAction), "The parameter must not be null.");
            }

            _ExecuteAction = executeAction;
            _CanExecuteAction = canExecuteAction;
            _Converter1 = converter1;
            _Converter2 = converter2;
        }

        #endregion

        #region Command-Implementierungen

        public override bool CanExecute(object? parameter)
        {
            if (_CanExecuteAction == null)
            {
                return true;
            }

            // A parameter that is not a list of exactly two items disables the command instead of
            // throwing. An object[] of length two qualifies, since arrays implement IList<object>.
            if (parameter is not IList<object?> parameters || parameters.Count != 2)
            {
                return false;
            }

            return _CanExecuteAction.Invoke(ConvertValue(parameters[0], _Converter1), ConvertValue(parameters[1], _Converter2));
        }

        public override void Execute(object? parameter)
        {
            // The task is discarded, so a failure is seen only by the executed handlers.
            _ = ExecuteAsync(parameter);
        }

        public Task ExecuteAsync(object? parameter)
        {
            // Unlike CanExecute, no shape check is made here; the parameter is expected to be the
            // same two-item list that CanExecute accepts.
            IList<object?> parameters = (IList<object?>)parameter!;
            TParameter1 parameter1 = ConvertValue(parameters[0], _Converter1);
            TParameter2 parameter2 = ConvertValue(parameters[1], _Converter2);
            var convertedParameter = Tuple.Create(parameter1, parameter2);

            CommandExecutingInternal?.Invoke(this, new CommandExecutingEventArgs(convertedParameter));

            // Both handler chains are combined once, before the task starts, so handlers added
            // afterwards are not told about this run.
            var executed = ExecutedInternal + CommandExecutedInternal;
            var task = _ExecuteAction.Invoke(parameter1, parameter2);

            if (executed != null)
            {
                // FromCurrentSynchronizationContext needs a current context, such as a UI thread,
                // at the time of the call. t.Exception is an AggregateException, or null when the
                // task did not fault.
                _ = task.ContinueWith((Task t) => executed.Invoke(this, new CommandExecutedEventArgs(convertedParameter, t.Exception)), TaskScheduler.FromCurrentSynchronizationContext());
            }

            return task;
        }

        protected override Delegate? CanExecuteDelegate
        {
            get { return _CanExecuteAction; }
        }

        protected override Delegate ExecuteDelegate
        {
            get { return _ExecuteAction; }
        }

        #endregion
    }
}

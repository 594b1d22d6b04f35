/*
 * Wraps a parameterless action, with an optional parameterless check, as a command; both ignore
 * the command parameter. Execute raises the executing notification and runs the action. It then
 * reports completion to the combined executed handlers, passing the exception if one occurred and
 * rethrowing it afterwards.
 */
using System;
using System.Runtime.CompilerServices;

namespace Galtania.Framework.Windows.MVVM.Commands
{
    public class RelayCommand : AbstractRelayCommand
    {
        #region Members

        private readonly Func<bool>? _CanExecuteAction;

        private readonly Action _ExecuteAction;

        #endregion

        #region Konstruktoren

        public RelayCommand(Action action, [CallerMemberName] string? name = null)
            : this(action, null, name)
        {
        }

        public RelayCommand(Action executeAction, Func<bool>? canExecuteAction, [CallerMemberName] string? name = null)
            : base(name)
        {
            if (executeAction == null)
            {
                throw new ArgumentNullException(nameof(executeAction), "The parameter must not be null.");
            }

            _ExecuteAction = executeAction;
            _CanExecuteAction = canExecuteAction;
        }

        #endregion

        #region Command-Implementierungen

        public override bool CanExecute(object? parameter)
        {
            // With no check supplied, the command is always enabled.
            return _CanExecuteAction == null || _CanExecuteAction();
        }

        public override void Execute(object? parameter)
        {
            CommandExecutingInternal?.Invoke(this, new CommandExecutingEventArgs(null));

            // Both executed chains are combined into one delegate, so a single call notifies both.
            var executed = ExecutedInternal + CommandExecutedInternal;

            // Without handlers, the action runs directly and its exceptions propagate untouched.
            if (executed == null)
            {
                _ExecuteAction();
                return;
            }

            try
            {
                _ExecuteAction();
            }
            catch (Exception ex)
            {
                executed(this, new CommandExecutedEventArgs(null, ex));
                // Handlers see the failure first; throw; then rethrows it with its original stack
                // trace.
                throw;
            }

            executed(this, new CommandExecutedEventArgs(null, null));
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

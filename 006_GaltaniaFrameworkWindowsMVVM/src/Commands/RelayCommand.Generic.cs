/*
 * Wraps a one-argument action and an optional check as a command, converting the raw parameter
 * through ConvertValue with the optional converter. Execute converts the parameter once, so the
 * executing notification, the action and the executed notification all see the same converted
 * value. Completion is reported with any exception, which is then rethrown.
 */
using System;
using System.Runtime.CompilerServices;

namespace Galtania.Framework.Windows.MVVM.Commands
{
    public class RelayCommand<TParameter> : AbstractRelayCommand
    {
        #region Members

        private readonly Func<TParameter, bool>? _CanExecuteAction;

        private readonly Action<TParameter> _ExecuteAction;

        private readonly Func<object, TParameter>? _Converter;

        #endregion

        #region Konstruktoren

        public RelayCommand(Action<TParameter> executeAction, [CallerMemberName] string? name = null)
            : this(executeAction, null, null, name)
        {
        }

        public RelayCommand(Action<TParameter> executeAction, Func<TParameter, bool>? canExecuteAction, [CallerMemberName] string? name = null)
            : this(executeAction, canExecuteAction, null, name)
        {
        }

        public RelayCommand(Action<TParameter> executeAction, Func<TParameter, bool>? canExecuteAction, Func<object, TParameter>? converter, [CallerMemberName] string? name = null)
            : base(name)
        {
            if (executeAction == null)
            {
                throw new ArgumentNullException(nameof(executeAction), "The parameter must not be null.");
            }

            _ExecuteAction = executeAction;
            _CanExecuteAction = canExecuteAction;
            _Converter = converter;
        }

        #endregion

        #region Command-Implementierungen

        public override bool CanExecute(object? parameter)
        {
            // The parameter is converted here only when a check exists; without one the command is
            // enabled for any parameter.
            return _CanExecuteAction == null || _CanExecuteAction(ConvertValue(parameter, _Converter));
        }

        public override void Execute(object? parameter)
        {
            // Conversion happens before any notification, so a conversion failure throws before
            // the executing notification is raised.
            var convertedParameter = ConvertValue(parameter, _Converter);

            CommandExecutingInternal?.Invoke(this, new CommandExecutingEventArgs(convertedParameter));

            var executed = ExecutedInternal + CommandExecutedInternal;

            if (executed == null)
            {
                _ExecuteAction(convertedParameter);
                return;
            }

            try
            {
                _ExecuteAction(convertedParameter);
            }
            catch (Exception ex)
            {
                // Handlers receive the converted parameter and the exception. If a handler throws,
                // that exception replaces the original one.
                executed(this, new CommandExecutedEventArgs(convertedParameter, ex));
                throw;
            }

            // Reached only on success, so the exception passed is null.
            executed(this, new CommandExecutedEventArgs(convertedParameter, null));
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

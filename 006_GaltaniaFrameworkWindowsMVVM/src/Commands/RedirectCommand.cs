/*
 * Forwards CanExecute, Execute and ExecuteAsync to a replaceable inner command, substituting its
 * own CommandParameter whenever that is non-null. It subscribes to the inner command's
 * CanExecuteChanged only while it has subscribers of its own, so without subscribers it is not
 * referenced from the inner command's handler list. Swapping Command moves that subscription and
 * raises CanExecuteChanged so bound controls query CanExecute again.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Galtania.Framework.Windows.MVVM.Commands
{
    public class RedirectCommand : IRaisableCommand
    {
        #region Members

        private EventHandler? _CanExecuteChanged;

        private ICommand? _Command;

        private object? _CommandParameter;

        #endregion

        #region Konstruktoren

        public RedirectCommand()
        {
        }

        public RedirectCommand(ICommand? command)
        {
            Command = command;
        }

        public RedirectCommand(ICommand? command, object? commandParameter)
        {
            Command = command;
            CommandParameter = commandParameter;
        }

        #endregion

        #region Command-Implementierungen

        public event EventHandler? CanExecuteChanged
        {
            add
            {
                // Captured before adding, so the redirect hooks the inner command only on the
                // change from no handlers to some: once, however many handlers arrive.
                var wasHandlerNull = _Command != null && _CanExecuteChanged == null;

                _CanExecuteChanged += value;

                if (wasHandlerNull && _CanExecuteChanged != null)
                {
                    _Command!.CanExecuteChanged += Command_CanExecuteChanged;
                }
            }
            remove
            {
                // Unhooks only on the change from some handlers to none. Removing an unknown
                // handler leaves the chain unchanged and keeps the subscription.
                var wasHandlerNotNull = _Command != null && _CanExecuteChanged != null;

                _CanExecuteChanged -= value;

                if (wasHandlerNotNull && _CanExecuteChanged == null)
                {
                    _Command!.CanExecuteChanged -= Command_CanExecuteChanged;
                }
            }
        }

        public bool CanExecute(object? parameter)
        {
            ICommand? command = Command;
            // Without an inner command the redirect is disabled. The stored parameter wins, and
            // the caller's parameter is used only when CommandParameter is null.
            return command?.CanExecute(CommandParameter ?? parameter) ?? false;
        }

        public void Execute(object? parameter)
        {
            ICommand? command = Command;
            if (command == null)
            {
                throw new InvalidOperationException("Kein Command gesetzt");
            }

            command.Execute(CommandParameter ?? parameter);
        }

        /// <summary>
        /// Requires the inner command to implement IAsyncCommand, and applies the same parameter
        /// substitution as Execute.
        /// </summary>
        public Task ExecuteAsync(object? parameter)
        {
            IAsyncCommand command = (IAsyncCommand)Command!;
            if (command == null)
            {
                throw new InvalidOperationException("Kein Command gesetzt");
            }

            return command.ExecuteAsync(CommandParameter ?? parameter);
        }

        #endregion

        #region Eigenschaften

        public ICommand? Command
        {
            get { return _Command; }
            set
            {
                // Compares references, so assigning the same instance again raises nothing. The
                // handler moves from the old command to the new one only while this redirect has
                // subscribers.
                if (!ReferenceEquals(_Command, value))
                {
                    if (_Command != null && _CanExecuteChanged != null)
                    {
                        _Command.CanExecuteChanged -= Command_CanExecuteChanged;
                    }

                    _Command = value;

                    if (_Command != null && _CanExecuteChanged != null)
                    {
                        _Command.CanExecuteChanged += Command_CanExecuteChanged;
                    }

                    // Raised because the new target may answer CanExecute differently.
                    RaiseCanExecuteChanged();
                }
            }
        }

        public object? CommandParameter
        {
            get { return _CommandParameter; }
            set
            {
                // Compares by value, so assigning an equal boxed value does not raise the event
                // again.
                if (!object.Equals(_CommandParameter, value))
                {
                    _CommandParameter = value;
                    RaiseCanExecuteChanged();
                }
            }
        }

        #endregion

        #region Event-Handling

        private void Command_CanExecuteChanged(object? sender, EventArgs e)
        {
            RaiseCanExecuteChanged();
        }

        public void RaiseCanExecuteChanged()
        {
            // Delegates are immutable, so the local copy fixes which handlers this raise reaches
            // even if the list changes meanwhile.
            EventHandler? canExecuteChanged = _CanExecuteChanged;
            canExecuteChanged.RaiseEvent(this);
        }

        /// <summary>
        /// The sender argument is ignored; the event is raised with this redirect as sender.
        /// </summary>
        public void RaiseCanExecuteChangedExternal(object? sender)
        {
            RaiseCanExecuteChanged();
        }

        #endregion
    }
}

using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Galtania.Framework.Windows.MVVM.Commands
{
    /// <summary>
    /// Ein Befehl, dessen <see cref="ICommand.CanExecuteChanged"/>-Ereignis von außen ausgelöst werden kann.
    /// </summary>
    public interface IRaisableCommand : ICommand
    {
        void RaiseCanExecuteChanged();

        void RaiseCanExecuteChangedExternal(object sender);
    }

    /// <summary>
    /// Ein benannter Befehl. Die Raise-Methoden stehen hier selbst, weil Expression.Call sie über den Feldtyp sucht.
    /// </summary>
    public interface IRelayCommand : ICommand
    {
        string Name { get; }

        Type OwnerType { get; }

        event EventHandler<CommandExecutedEventArgs> Executed;

        void RaiseCanExecuteChanged();

        void RaiseCanExecuteChangedExternal(object sender);
    }

    public interface IAsyncCommand : ICommand
    {
        Task ExecuteAsync(object parameter);
    }

    public class CommandExecutingEventArgs : EventArgs
    {
        public CommandExecutingEventArgs(object parameter)
        {
            Parameter = parameter;
        }

        public object Parameter { get; }
    }

    public class CommandExecutedEventArgs : EventArgs
    {
        public CommandExecutedEventArgs(object parameter, Exception exception)
        {
            Parameter = parameter;
            Exception = exception;
        }

        public object Parameter { get; }

        /// <summary>
        /// Die Ausnahme der Ausführung, oder <c>null</c> bei Erfolg.
        /// </summary>
        public Exception Exception { get; }
    }
}

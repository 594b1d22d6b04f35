/*
 * A relay command for grid context menus. It adds a display Name, which
 * ControlExtensions.AddCommand uses as the menu item header, and a Visibility that raises
 * PropertyChanged so a bound menu item follows it. An IsExecutable switch is combined with the
 * base CanExecute and raises CanExecuteChanged when it changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Galtania.Framework.Windows.MVVM.Commands;

namespace Galtania.Framework.WPFNetCore.Extensions.Commands
{
    public class GridMenuRelayCommand : RelayCommand, INotifyPropertyChanged
    {
        public GridMenuRelayCommand(Action action, [CallerMemberName] string name = null)
            : base(action, name)
        {
            // With no explicit name, CallerMemberName supplies the name of the calling member.
            Name = name;
        }
        public GridMenuRelayCommand(Action executeAction, Func<bool> canExecuteAction, [CallerMemberName] string name = null)
            : base(executeAction, canExecuteAction, name)
        {
            Name = name;
        }


        // The menu item binds its Visibility to this, and the menu sets it on every opening.
        private Visibility _Visibility;
        public Visibility Visibility
        {
            get => _Visibility;
            set
            {
                _Visibility = value;
                // Raises PropertyChanged on every set, even when the value is unchanged.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Visibility)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private bool _IsExecutable = true;
        public bool IsExecutable
        {
            get => _IsExecutable;
            set
            {
                // The equality guard makes CanExecuteChanged fire only on a real change.
                if (_IsExecutable != value)
                {
                    _IsExecutable = value;
                    RaiseCanExecuteChanged();
                }
            }
        }

        public override bool CanExecute(object parameter)
        {
            // Both IsExecutable and the base check must allow execution.
            return IsExecutable && base.CanExecute(parameter);
        }

        /// <summary>
        /// Reports true for both constructors, including the one that takes no canExecute delegate.
        /// </summary>
        protected override bool HasCanExecuteAction => true;

        public string Name { get; set; }
    }
}

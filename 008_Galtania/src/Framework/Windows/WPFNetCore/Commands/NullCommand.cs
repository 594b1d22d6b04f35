/*
 * Placeholder ICommand for bindings: CanExecute is always false, and Execute throws.
 */
using System;
using System.Windows.Input;

namespace Galtania.Framework.Windows.WPFNetCore.Commands
{
	/// <summary>
	/// Command that is not executable.
	/// Can be used as default value for binding command properties.
	/// </summary>
	public class NullCommand : ICommand
	{
		private static NullCommand? _Instance = null;
		public static NullCommand Instance {
			get {
				// Created on first access and reused afterwards.
				if(_Instance == null)
					_Instance = new NullCommand();
				return (_Instance);
			}
		}

		public bool CanExecute(object? parameter)
		{
			return (false);
		}

		/// <summary>
		/// The answer never changes, so handlers are neither stored nor raised.
		/// </summary>
		public event EventHandler? CanExecuteChanged {
			add { }
			remove { }
		}

		public void Execute(object? parameter)
		{
			throw (new NotSupportedException( "NullCommand cannot be executed." ));
		}
	}
}

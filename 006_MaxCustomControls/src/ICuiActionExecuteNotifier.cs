using System;
using System.Windows.Input;

namespace MaxCustomControls
{
	/// <summary>
	/// Very common scenario to actually want a command to raise an event once it has been executed
	/// </summary>
	public interface ICuiActionExecuteNotifier : ICommand, ICuiAction
	{
		/// <summary>
		/// Occurs when the command was executed
		/// </summary>
		event EventHandler Executed;
	}
}

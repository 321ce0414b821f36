using System;
using System.Windows.Input;

namespace CSharpUtilities
{
    /// <summary>
    /// Implements a simple ICommand.
    /// </summary>
    public abstract class SimpleCommand : ICommand
    {
        #region Public Methods

        /// <summary>
        /// When the menu item is invoked, this methos is called
        /// </summary>
        /// <param name="parameter">parameter passed to ICommand</param>
        public abstract void Execute(object parameter);

        /// <summary>
        /// If this method returns true the CommandButton is enabled
        /// </summary>
        /// <param name="parameter">parameter passed to ICommand</param>
        /// <returns>true if the command can be executed, false otherwise</returns>
        public virtual bool CanExecute(object parameter)
        {
            // Always enabled by default. An override that can return false should call
            // RaiseCanExecuteChanged whenever its result changes.
            return true;
        }

        #endregion
        #region Public Events
        
        /// <summary>
        /// Forwards the CanExecuteChanged event
        /// </summary>
        public event EventHandler CanExecuteChanged;

        #endregion
        #region Public Methods

        /// <summary>
        /// Call this method to notify that the state of the CommandButton should be updated
        /// </summary>
        /// <param name="args">Event arguments passed to the handlers</param>
        public void RaiseCanExecuteChanged(EventArgs args)
        {
            // Copying to a local keeps a handler removed on another thread between the check and
            // the call from causing a NullReferenceException.
            var handler = CanExecuteChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        #endregion
    }
}

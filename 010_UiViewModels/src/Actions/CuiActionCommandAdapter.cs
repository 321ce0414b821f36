using System;
using CSharpUtilities;


namespace UiViewModels.Actions
{
    /// <summary>
    /// Base for commands whose button and menu texts default to ActionText and that stay visible
    /// and unchecked unless overridden.
    /// </summary>
    public abstract class CuiActionCommandAdapter : ICuiActionCommand
    {
        public abstract string ActionText { get; }

        public abstract string Category { get; }

        public abstract string InternalActionText { get; }

        public abstract string InternalCategory { get; }

        public abstract void Execute(object parameter);

        public virtual string ButtonText
        {
            get { return ActionText; }
        }

        public virtual string MenuText
        {
            get { return ActionText; }
        }

        public virtual bool IsVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Derived from CanExecute(null), so overriding CanExecute also changes this value; there
        /// is no separate setter.
        /// </summary>
        public bool IsEnabled
        {
            get { return CanExecute(null); }
        }

        public virtual bool IsChecked
        {
            get { return false; }
        }

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Call when CanExecute's result may have changed, so bound command sources query it again.
        /// </summary>
        protected virtual void OnCanExecuteChanged(EventArgs args)
        {
            DelegateCaller.Call(CanExecuteChanged, this, args);
        }
    }
}

using System;

namespace UiViewModels.Actions
{
    public class CuiActionDesignStub : ICuiActionCommand
    {
        /// <summary>
        /// Starts checked and enabled, so both states show without further setup.
        /// </summary>
        public CuiActionDesignStub()
        {
            IsChecked = true;
            IsEnabled = true;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        private void RaiseCanExecute()
        {
            CanExecuteChanged(this, EventArgs.Empty);
        }

        public void Execute(object parameter)
        {
        }

        public string ActionText { get; set; }

        public string Category { get; set; }

        public string InternalActionText
        {
            get { return ActionText; }
        }

        public string InternalCategory
        {
            get { return Category; }
        }

        public string ButtonText
        {
            get { return ActionText; }
        }

        public string MenuText
        {
            get { return ActionText; }
        }

        public bool IsVisible
        {
            get { return true; }
        }

        public bool IsEnabled { get; set; }

        public bool IsChecked { get; set; }
    }
}

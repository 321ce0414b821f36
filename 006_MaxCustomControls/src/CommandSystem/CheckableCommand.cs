/*
 * Base of the commands that show a check mark (toggles and one-of-many choices). A subclass says
 * through IsChecked whether its state is on, and calls UpdateCheckedState whenever what IsChecked
 * reads may have changed; CheckedChanged is raised only when the answer really changed. Tool strip
 * buttons and menu items bound to the command read Checked through ICheckable. Setting Checked
 * from outside runs the command once when the wanted state differs from the current one.
 */
using System;
using CSharpUtilities;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    internal abstract class CheckableCommand : Command, ICheckable
    {
        protected CheckableCommand()
        {
        }

        protected abstract bool IsChecked();

        protected void UpdateCheckedState()
        {
            bool isChecked = IsChecked();
            if (isChecked != mChecked)
            {
                mChecked = isChecked;
                DelegateCaller.Call(CheckedChanged, this, EventArgs.Empty);
            }
        }

        public override Explorer Explorer
        {
            get { return base.Explorer; }
            set
            {
                base.Explorer = value;
                UpdateCheckedState();
            }
        }

        public override bool Cancelable
        {
            get { return false; }
        }

        public override void Cancel()
        {
        }

        #region ICheckable Members

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                if (value != mChecked && IsValid())
                {
                    Execute();
                    UpdateCheckedState();
                }
            }
        }

        public event EventHandler CheckedChanged;

        #endregion

        private bool mChecked;
    }
}

/*
 * Checkable command that turns the explorer's "select children" option on and off. It is checked
 * while selecting a node also selects its children, and follows the explorer's SelectOptionsChanged
 * notification so the check mark stays right when the option is changed elsewhere.
 */
using System;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    internal class ToggleSelectChildrenCommand : CheckableCommand
    {
        public static Command Create()
        {
            return new ToggleSelectChildrenCommand();
        }

        public override string Name
        {
            get { return kCommandName; }
        }

        public override Explorer Explorer
        {
            get { return base.Explorer; }
            set
            {
                ExplorerControl explorerControl = Explorer as ExplorerControl;
                if (explorerControl != null)
                {
                    explorerControl.SelectOptionsChanged -= HandleSelectOptionsChanged;
                }
                base.Explorer = value;
                explorerControl = Explorer as ExplorerControl;
                if (explorerControl != null)
                {
                    explorerControl.SelectOptionsChanged += HandleSelectOptionsChanged;
                }
            }
        }

        public override bool IsValid()
        {
            return Explorer is ExplorerControl;
        }

        public override void Execute()
        {
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            if (explorerControl != null)
            {
                explorerControl.SelectChildren = !explorerControl.SelectChildren;
            }
        }

        protected override bool IsChecked()
        {
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            return explorerControl != null && explorerControl.SelectChildren;
        }

        private void HandleSelectOptionsChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }

        private const string kCommandName = "Select Children";

        private ToggleSelectChildrenCommand()
        {
            UpdateCheckedState();
        }
    }
}

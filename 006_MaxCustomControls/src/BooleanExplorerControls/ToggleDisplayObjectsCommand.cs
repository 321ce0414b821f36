/*
 * Checkable command that flips whether the scene boolean explorer shows the boolean objects as rows
 * above their operands. It is valid only when attached to a SceneBooleanExplorerControl. Execute
 * inverts that control's DisplayObjects, and the command's subscription to DisplayObjectsChanged
 * then refreshes the checked state, which IsChecked reads straight from the control.
 */
using ExplorerFramework;
using MaxCustomControls.CommandSystem;
using EventArgs = System.EventArgs;

namespace MaxCustomControls.BooleanExplorerControls
{
    internal class ToggleDisplayObjectsCommand : CheckableCommand
    {
        public static ToggleDisplayObjectsCommand Create()
        {
            return new ToggleDisplayObjectsCommand();
        }

        private ToggleDisplayObjectsCommand()
        {
        }

        public override string Name
        {
            get { return MaxCustomControlResources.DisplayObjectNodeText; }
        }

        public override Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }
            set
            {
                var sceneBooleanExplorer = Explorer as SceneBooleanExplorerControl;
                if (sceneBooleanExplorer != null)
                {
                    sceneBooleanExplorer.DisplayObjectsChanged -= HandleDisplayObjectsChanged;
                }

                base.Explorer = value;

                sceneBooleanExplorer = Explorer as SceneBooleanExplorerControl;
                if (sceneBooleanExplorer != null)
                {
                    sceneBooleanExplorer.DisplayObjectsChanged += HandleDisplayObjectsChanged;
                }
            }
        }

        public override void Execute()
        {
            var sceneBooleanExplorer = Explorer as SceneBooleanExplorerControl;
            if (sceneBooleanExplorer != null)
            {
                sceneBooleanExplorer.DisplayObjects = !sceneBooleanExplorer.DisplayObjects;
            }
        }

        public override bool IsValid()
        {
            return Explorer is SceneBooleanExplorerControl;
        }

        protected override bool IsChecked()
        {
            var sceneBooleanExplorer = Explorer as SceneBooleanExplorerControl;
            return sceneBooleanExplorer != null && sceneBooleanExplorer.DisplayObjects;
        }

        private void HandleDisplayObjectsChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }
    }
}

using System;

using MaxCustomControls.CommandSystem;
using MaxCustomControls.Resources;
using MaxCreaseBindings;

using ExplorerFramework;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// A checkable command that toggles the display of edge crease sets.
    /// </summary>
    class ToggleDisplayEdgeCreasesCommand : CheckableCommand
    {
        public static ToggleDisplayEdgeCreasesCommand Create()
        {
            return new ToggleDisplayEdgeCreasesCommand();
        }

        public override bool Cancelable
        {
            get
            {
                return false;
            }
        }

        public override string Name
        {
            get
            {
                return kCommandName;
            }
        }

        public override Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }
            set
            {
                // The handler is removed from the current explorer before the new one is set, so a
                // command that is moved between explorers does not keep its old subscription.
                SceneCreaseExplorerControl explorer = Explorer as SceneCreaseExplorerControl;
                if (explorer != null)
                {
                    explorer.DisplayObjectsChanged -= this.HandleShowEdgeCreasesChanged;
                }

                base.Explorer = value;

                explorer = Explorer as SceneCreaseExplorerControl;
                if (explorer != null)
                {
                    // Subscribing here keeps the checked state in step with the explorer's change
                    // events.
                    explorer.DisplayObjectsChanged += this.HandleShowEdgeCreasesChanged;
                }
            }
        }

        public override void Cancel()
        {
        }

        public override void Execute()
        {
            SceneCreaseExplorerControl explorer = Explorer as SceneCreaseExplorerControl;
            if (explorer != null)
            {
                // Does nothing when no scene crease explorer is set.
                explorer.DisplayEdgeCreases = !explorer.DisplayEdgeCreases;
            }
        }

        public override bool IsValid()
        {
            SceneCreaseExplorerControl explorer = Explorer as SceneCreaseExplorerControl;
            return explorer != null;
        }

        /// <summary>
        /// Shows as unchecked when the explorer is not a scene crease explorer.
        /// </summary>
        protected override bool IsChecked()
        {
            bool result;

            SceneCreaseExplorerControl explorer = Explorer as SceneCreaseExplorerControl;
            if (explorer != null)
            {
                result = explorer.DisplayEdgeCreases;
            }
            else
            {
                result = false;
            }

            return result;
        }

        private void HandleShowEdgeCreasesChanged(object sender, EventArgs e)
        {
            this.UpdateCheckedState();
        }

        /// <summary>
        /// The name is read from resources once for each application domain.
        /// </summary>
        static ToggleDisplayEdgeCreasesCommand()
        {
            kCommandName = MaxCustomControlResources.DisplayEdgeCreaseSetsText;
        }

        /// <summary>
        /// Private, so instances can only be made through Create.
        /// </summary>
        private ToggleDisplayEdgeCreasesCommand() : base()
        {
        }

        private static string kCommandName;
    }
}

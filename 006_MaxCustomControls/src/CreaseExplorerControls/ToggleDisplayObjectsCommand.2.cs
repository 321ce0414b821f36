using System;

using MaxCustomControls.CommandSystem;
using MaxCustomControls.Resources;
using MaxCreaseBindings;

using ExplorerFramework;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// A checkable command that toggles object nodes in the scene crease explorer.
    /// </summary>
    class ToggleDisplayObjectsCommand : CheckableCommand
    {
        public static ToggleDisplayObjectsCommand Create()
        {
            return new ToggleDisplayObjectsCommand();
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
                // The handler is removed from the old explorer first, so it is not subscribed
                // twice or left on a previous explorer.
                SceneCreaseExplorerControl explorer = Explorer as SceneCreaseExplorerControl;
                if (explorer != null)
                {
                    explorer.DisplayObjectsChanged -= this.HandleShowObjectNodeChanged;
                }

                base.Explorer = value;

                explorer = Explorer as SceneCreaseExplorerControl;
                if (explorer != null)
                {
                    // The checked state follows DisplayObjectsChanged, including changes that do
                    // not come from this command.
                    explorer.DisplayObjectsChanged += this.HandleShowObjectNodeChanged;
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
                // The setter ignores a value that does not change, but a toggle always changes it.
                explorer.DisplayObjects = !explorer.DisplayObjects;
            }            
        }

        public override bool IsValid()
        {
            SceneCreaseExplorerControl explorer = Explorer as SceneCreaseExplorerControl;
            return explorer != null;
        }

        /// <summary>
        /// Reports unchecked when no scene crease explorer is set.
        /// </summary>
        protected override bool IsChecked()
        {
            bool result;

            SceneCreaseExplorerControl explorer = Explorer as SceneCreaseExplorerControl;
            if (explorer != null)
            {
                result = explorer.DisplayObjects;
            }
            else
            {
                result = false;
            }

            return result;
        }

        private void HandleShowObjectNodeChanged(object sender, EventArgs e)
        {
            this.UpdateCheckedState();
        }

        /// <summary>
        /// The display name is loaded once from resources.
        /// </summary>
        static ToggleDisplayObjectsCommand()
        {
            kCommandName = MaxCustomControlResources.DisplayObjectNodeText;
        }

        /// <summary>
        /// Private, so instances are only made through Create.
        /// </summary>
        private ToggleDisplayObjectsCommand() : base()
        {
        }

        private static string kCommandName;
    }
}

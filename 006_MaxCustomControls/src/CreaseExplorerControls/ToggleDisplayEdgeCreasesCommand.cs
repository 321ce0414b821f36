/*
 * A checkable command that toggles edge-crease display on a scene crease explorer and mirrors that
 * setting as its checked state. Assigning Explorer moves the handler from the old control's
 * DisplayObjectsChanged event to the new one, and the handler refreshes the checked state through
 * IsChecked. Execute, IsValid and IsChecked all require the explorer to be a
 * SceneCreaseExplorerControl; otherwise the command is invalid, unchecked and does nothing.
 */
using ExplorerFramework;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.CreaseExplorerControls
{
    class ToggleDisplayEdgeCreasesCommand : CheckableCommand
    {
        /// <summary>
        /// Nothing here refreshes the checked state; within this class the first refresh comes from
        /// the DisplayObjectsChanged handler.
        /// </summary>
        private ToggleDisplayEdgeCreasesCommand()
        {
        }

        public static ToggleDisplayEdgeCreasesCommand Create()
        {
            return new ToggleDisplayEdgeCreasesCommand();
        }
        public override bool Cancelable
        {
            get { return false; }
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
                // The old explorer is read before base.Explorer is replaced, so its handler can
                // still be detached.
                SceneCreaseExplorerControl sceneExplorer = base.Explorer as SceneCreaseExplorerControl;
                if (sceneExplorer != null)
                {
                    // The handler listens to DisplayObjectsChanged, so any change that control
                    // reports through it, not only crease toggles, triggers a refresh.
                    sceneExplorer.DisplayObjectsChanged -= HandleShowEdgeCreasesChanged;
                }
                base.Explorer = value;
                sceneExplorer = Explorer as SceneCreaseExplorerControl;
                if (sceneExplorer != null)
                {
                    sceneExplorer.DisplayObjectsChanged += HandleShowEdgeCreasesChanged;
                }
            }
        }
        public override void Cancel()
        {
        }
        public override void Execute()
        {
            SceneCreaseExplorerControl sceneExplorer = base.Explorer as SceneCreaseExplorerControl;
            if (sceneExplorer != null)
            {
                // Flips the flag in place; the checkmark follows only through the
                // DisplayObjectsChanged handler.
                sceneExplorer.DisplayEdgeCreases = !sceneExplorer.DisplayEdgeCreases;
            }
        }
        public override bool IsValid()
        {
            SceneCreaseExplorerControl sceneExplorer = base.Explorer as SceneCreaseExplorerControl;
            return sceneExplorer != null;
        }
        protected override bool IsChecked()
        {
            SceneCreaseExplorerControl sceneExplorer = base.Explorer as SceneCreaseExplorerControl;
            // Unchecked whenever no SceneCreaseExplorerControl is attached, matching IsValid
            // returning false.
            return sceneExplorer != null && sceneExplorer.DisplayEdgeCreases;
        }

        private void HandleShowEdgeCreasesChanged(object sender, System.EventArgs e)
        {
            UpdateCheckedState();
        }

        private static string kCommandName;

        static ToggleDisplayEdgeCreasesCommand()
        {
            kCommandName = MaxCustomControlResources.DisplayEdgeCreaseSetsText;
        }
    }
}

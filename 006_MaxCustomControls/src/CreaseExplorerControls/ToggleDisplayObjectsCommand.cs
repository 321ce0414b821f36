/*
 * Checkable command that flips whether the scene crease explorer shows object nodes. It is valid
 * only when attached to a SceneCreaseExplorerControl. Execute inverts that control's
 * DisplayObjects, and the command's subscription to DisplayObjectsChanged then refreshes the
 * checked state, which IsChecked reads straight from the control.
 */
using MaxCustomControls.CommandSystem;
using EventArgs = System.EventArgs;

namespace MaxCustomControls.CreaseExplorerControls {
    /// <summary>
    /// A command that toggles whether object nodes are displayed
    /// in the scene crease explorer. 
    /// </summary>
    internal class ToggleDisplayObjectsCommand
        : CheckableCommand {
        /// <summary>
        /// Create a toggle display object nodes command.
        /// </summary>
        /// <returns></returns>
        public static ToggleDisplayObjectsCommand Create() {
            return new ToggleDisplayObjectsCommand();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        private ToggleDisplayObjectsCommand() {
        }

        #region CommandBase.
        /// <summary>
        /// Can the command be cancelled?
        /// </summary>
        public override bool Cancelable {
            get {
                // The toggle takes effect at once, so there is nothing to cancel and Cancel is
                // empty.
                return false;
            }
        }

        /// <summary>
        /// Accessor for the name.
        /// Can be displayed to the user.
        /// </summary>
        public override string Name {
            get {
                return kCommandName;
            }
        }
        #endregion

        /// <summary>
        /// Accessor for Explorer.
        /// </summary>
        public override ExplorerFramework.Explorer Explorer {
            get {
                return base.Explorer;
            }

            set {
                // Unsubscribes from the old explorer before switching and subscribes to the new
                // one afterwards, so the command listens to at most one control and setting the
                // same explorer again does not add a second handler.
                SceneCreaseExplorerControl sceneExpl = Explorer as SceneCreaseExplorerControl;
                if (sceneExpl != null) {
                    sceneExpl.DisplayObjectsChanged -= HandleShowObjectNodeChanged;
                }

                base.Explorer = value;

                sceneExpl = Explorer as SceneCreaseExplorerControl;
                if (sceneExpl != null) {
                    sceneExpl.DisplayObjectsChanged += HandleShowObjectNodeChanged;
                }
            }
        }

        #region CommandBase operations.
        /// <summary>
        /// Standard operation.
        /// Cancel the execution of the command, return to normal mode.
        /// </summary>
        public override void Cancel() {
        }

        /// <summary>
        /// Standard operation.
        /// Execute the command.
        /// </summary>
        public override void Execute() {
            SceneCreaseExplorerControl sceneCreaseExplorer = Explorer as SceneCreaseExplorerControl;
            if (sceneCreaseExplorer != null) {
                // Goes through the property setter, which raises DisplayObjectsChanged and so
                // UpdateCheckedState; without a scene traversal the setter does nothing.
                sceneCreaseExplorer.DisplayObjects = !sceneCreaseExplorer.DisplayObjects;
            }
        }

        /// <summary>
        /// Standard operation.
        /// </summary>
        public override bool IsValid() {
            SceneCreaseExplorerControl sceneCreaseExplorer = Explorer as SceneCreaseExplorerControl;
            if (sceneCreaseExplorer != null) {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Get the checked state of the command.
        /// </summary>
        /// <returns></returns>
        protected override bool IsChecked() {
            SceneCreaseExplorerControl sceneCreaseExplorer = Explorer as SceneCreaseExplorerControl;
            if (sceneCreaseExplorer != null) {
                // Reads unchecked when no scene crease explorer is attached.
                return sceneCreaseExplorer.DisplayObjects;
            }
            return false;
        }
        private void HandleShowObjectNodeChanged(object sender, EventArgs e) {
            UpdateCheckedState();
        }

        private static string kCommandName;

        static ToggleDisplayObjectsCommand() {
            // The display name is read from resources once, when the type is first used.
            kCommandName = MaxCustomControlResources.DisplayObjectNodeText;
        }
    }
}

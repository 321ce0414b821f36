/*
 * Builds the crease explorer's default customization state: the constructor fills its own
 * properties through two virtual hooks, then attaches a scene crease explorer child state built
 * from its own defaults and renamed to the dialog's scene state name.
 */
namespace MaxCustomControls.CreaseExplorerControls {
    /// <summary>
    /// A state object containing the default settings for the crease explorer.
    /// </summary>
    public class DefaultCreaseExplorerCustomizationState
        : CreaseExplorerCustomizationState {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultCreaseExplorerCustomizationState() {
            // Both hooks are virtual and run from the constructor, so a subclass override runs
            // before that subclass's own constructor body.
            LoadDefaults();
            LoadRawProperties();

            // Add the default scene crease explorer state. 
            ICustomizationState childState = new DefaultSceneCreaseExplorerState();
            childState.StateName = CreaseExplorerDialog.SceneCreaseExplorerStateName;
            AddChild(childState);
        }

        /// <summary>
        /// Contains assignments for the state properties.
        /// </summary>
        protected virtual void LoadDefaults() {
            FormSize = new System.Drawing.Size(524, 735);
            FormLocation = new System.Drawing.Point(148, 82);
            SplitterDistance = 426;
        }

        /// <summary>
        /// Contains the raw key-value pairs for the state.
        /// </summary>
        protected virtual void LoadRawProperties() {
        }
    }
}

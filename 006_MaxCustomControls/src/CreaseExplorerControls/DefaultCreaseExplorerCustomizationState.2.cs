using System.Drawing;

using MaxCreaseBindings;

using MaxCustomControls.BaseCreaseControls;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// Default layout for the crease explorer window; it also carries one child state holding the
    /// scene explorer's own defaults.
    /// </summary>
    public  class DefaultCreaseExplorerCustomizationState : CreaseExplorerCustomizationState
    {
        /// <summary>
        /// LoadDefaults runs before LoadRawProperties, so a subclass's raw properties can overwrite
        /// the default sizes.
        /// </summary>
        public DefaultCreaseExplorerCustomizationState() : base()
        {
            LoadDefaults();
            LoadRawProperties();
            // The child is named with the dialog's scene state name so that it can be found under
            // that name when the dialog restores its views.
            ICustomizationState sceneState = new DefaultSceneCreaseExplorerState();
            sceneState.StateName = CreaseExplorerDialog.SceneCreaseExplorerStateName;
            this.AddChild(sceneState);
        }

        /// <summary>
        /// Virtual so that a subclass can supply other window defaults; it is called from the
        /// constructor, so an override runs before the subclass's own constructor body.
        /// </summary>
        protected virtual void LoadDefaults()
        {
            this.FormSize = new Size(524, 735);
            this.FormLocation = new Point(148, 82);
            this.SplitterDistance = 426;
        }

        /// <summary>
        /// Empty hook, called after LoadDefaults, for subclasses that set extra properties.
        /// </summary>
        protected virtual void LoadRawProperties()
        {
        }

    }
}

/*
 * Builds the default saved settings for the boolean explorer dialog: window size, window position
 * and splitter distance, plus one child state that holds the scene explorer's defaults under the
 * dialog's scene-explorer state name. The constructor calls the two virtual loaders before adding
 * the child, so a subclass can override them to change the defaults; those overrides run before
 * the subclass's own constructor body.
 */
using System.Drawing;

namespace MaxCustomControls.BooleanExplorerControls
{
    /// <summary>
    /// Default source of all legacy settings which need
    /// to be saved to the registry.
    /// </summary>
    public class DefaultBooleanExplorerCustomizationState : BooleanExplorerCustomizationState
    {
        /// <summary>
        /// Constructor to initialize the states.
        /// </summary>
        public DefaultBooleanExplorerCustomizationState() : base()
        {
            LoadDefaults();
            LoadRawProperties();

            var sceneBooleanExplorerState = new DefaultSceneBooleanExplorerState();
            sceneBooleanExplorerState.StateName = BooleanExplorerDialog.SceneBooleanExplorerStateName;
            AddChild(sceneBooleanExplorerState);
        }

        #region Protected Methods

        /// <summary>
        /// Method to load in the default values.
        /// </summary>
        protected virtual void LoadDefaults()
        {
            FormSize                     = new Size(524, 735);
            FormLocation                 = new Point(148, 82);
            SplitterDistance			 = 426;
        }

        /// <summary>
        /// Method to set the default raw properties.  Empty by default.
        /// </summary>
        protected virtual void LoadRawProperties()
        {
        }
        #endregion
    }
}

namespace MaxCustomControls.MaterialExplorerControls
{
    #region DefaultMaterialExplorerCustomizationState

    public class DefaultMaterialExplorerCustomizationState : MaterialExplorerCustomizationState
    {
        /// <summary>
        /// Order matters: the hard-coded defaults are set first, then the raw properties are
        /// applied over them. Both are virtual calls, so an override runs before a derived
        /// constructor body.
        /// </summary>
        public DefaultMaterialExplorerCustomizationState()
        {
            // Give values first to any variable that is not covered fully by DefaultCustomizationStates
            LoadDefaults();

            // Next attach DefaultCustomizationStates
            LoadRawProperties();

            ICustomizationState defaultSceneState = new DefaultSceneMaterialExplorerState();
            // The child's default StateName is overwritten with the name the dialog expects.
            defaultSceneState.StateName = MaterialExplorerDialog.SceneMaterialExplorerStateName;
            AddChild(defaultSceneState);

            defaultSceneState = new DefaultSelectedMaterialExplorerState();
            defaultSceneState.StateName = MaterialExplorerDialog.SelectedMaterialExplorerStateName;
            AddChild(defaultSceneState);
        }

        protected virtual void LoadDefaults()
        {
            // Factory window layout: 524 by 735 at screen point 148,82, with the splitter at 426.
            FormSize = new System.Drawing.Size(524, 735);
            FormLocation = new System.Drawing.Point(148, 82);
            SplitterDistance = 426;
        }

        protected virtual void LoadRawProperties()
        { }
    }

    #endregion DefaultMaterialExplorerCustomizationState
}

/*
 * Supplies the defaults for the scene crease explorer state: columns and widths, selection and
 * hierarchy options, both crease kinds and object nodes shown, sorting by crease, and which
 * toolbars start visible. The constructor runs LoadDefaults, which overwrites the values set up by
 * the base state.
 */
using System.Collections.Generic;
using MaxCreaseBindings;
using MaxCustomControls.BaseCreaseControls;

namespace MaxCustomControls.CreaseExplorerControls {
    /// <summary>
    /// A state object containing the default settings for the scene crease explorer.
    /// </summary>
    public class DefaultSceneCreaseExplorerState 
        : SceneCreaseExplorerState {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultSceneCreaseExplorerState() {
            LoadDefaults();
        }

        /// <summary>
        /// Contains assignments for the state properties.
        /// </summary>
        protected virtual void LoadDefaults() {
            // Properties pertaining to ExplorerControl.
            VisibleColumns = new string[] {ContainerNameProperty.GetName(),
                                            NameProperty.GetName(),
                                            TypeProperty.GetName() };

            // Widths pair with VisibleColumns by position, so 100 goes to the container name
            // column, 184 to name and 50 to type.
            ColumnWidth = new int[] { 100, 184, 50 };

            // Properties pertaining to SceneExplorerControl.
            SelectChildren = false;
            EditingEnabled = true;
            ShowHierarchy = true;

            // Properties pertaining to SceneCreaseExplorerControl.
            DisplayVertexCreases = true;
            DisplayEdgeCreases = true;
            DisplayObjects = true;
            SortStrategy = SceneCreaseSortStrategy.SortByCrease;

            // Toobar states.
            FindToolbarState.Visible = true;
            // Hidden to match the control, which also hides its view selector toolbar at startup.
            ViewSelectorToolbarState.Visible = false;
            SelectionToolbarState.Visible = true;
            ToolsToolbarState.Visible = true;
            FilterToolbarState.Visible = true;

            // Ensure that the filters are enabled by default.
            FilterStates = new System.Collections.Generic.Dictionary<string, string>();
            // Keys are FilterKey member names, the same keys the filter registry registers under,
            // and each value is Boolean.TrueString, so both crease filters start enabled.
            FilterStates[CreaseFilterDescriptionRegistry.FilterKey.VertexCreases.ToString()]
                = System.Boolean.TrueString;
            FilterStates[CreaseFilterDescriptionRegistry.FilterKey.EdgeCreases.ToString()]
                = System.Boolean.TrueString;
        }
    }
}

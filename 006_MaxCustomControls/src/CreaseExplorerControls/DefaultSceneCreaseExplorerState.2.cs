using System.Collections.Generic;

using MaxCustomControls.BaseCreaseControls;
using MaxCreaseBindings;

using ExplorerFramework;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// Defaults for a scene crease explorer that has no saved settings.
    /// </summary>
    public class DefaultSceneCreaseExplorerState : SceneCreaseExplorerState
    {
        public DefaultSceneCreaseExplorerState() : base()
        {
            LoadDefaults();

        }

        /// <summary>
        /// Virtual and called from the constructor, so an override runs before the subclass's
        /// constructor body has set any fields.
        /// </summary>
        protected virtual void LoadDefaults()
        {
            // Three columns are shown: container name, name and type.
            this.VisibleColumns = new string[] {  ContainerNameProperty.GetName(), 
                                                  NameProperty.GetName(),
                                                  TypeProperty.GetName()};
            // One width for each entry in VisibleColumns, in the same order, so both arrays must
            // keep the same length.
            this.ColumnWidth = new int[] { 100, 184, 50 };
            this.SelectChildren = false;
            this.EditingEnabled = true;
            this.ShowHierarchy = true;

            this.DisplayVertexCreases = true;
            this.DisplayEdgeCreases = true;
            this.DisplayObjects = true;
            // Matches the fallback that SceneCreaseExplorerState uses when a saved sort strategy
            // cannot be parsed.
            this.SortStrategy = SceneCreaseSortStrategy.creasePrimary;
            this.FindToolbarState.Visible = true;
            // Kept hidden to match the control, which always hides the view selector toolbar on
            // start.
            this.ViewSelectorToolbarState.Visible = false;
            this.SelectionToolbarState.Visible = true;
            this.ToolsToolbarState.Visible = true;
            this.FilterToolbarState.Visible = true;
            // A new dictionary replaces any filter states set by the base constructor; both crease
            // filters start switched on, stored as bool.TrueString.
            this.FilterStates = new Dictionary<string, string>();
            this.FilterStates[CreaseFilterDescriptionRegistry.FilterKey.VertexCreases.ToString()] = bool.TrueString;
            this.FilterStates[CreaseFilterDescriptionRegistry.FilterKey.EdgeCreases.ToString()] = bool.TrueString;
        }
    }
}

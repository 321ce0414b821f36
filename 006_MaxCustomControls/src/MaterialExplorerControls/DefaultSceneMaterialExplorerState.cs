using System.Collections.Generic;
using MaxCustomControls.BaseMaterialControls;
using MaxMaterialBindings;

namespace MaxCustomControls.MaterialExplorerControls
{
    // Captures the basic configuration of the SceneMaterialExplorerControl at startup.
    public class DefaultSceneMaterialExplorerState : SceneMaterialExplorerState
    {
        // Creates a new DefaultSceneMaterialExplorerState using all the default settings.
        public DefaultSceneMaterialExplorerState()
        {
            // Called from the constructor, so an override runs before any derived constructor body
            // has set its own fields.
            LoadDefaults();
        }

        // Loads all the default settings into "this".
        // Can be overridden to change which properties are hard-coded; use sparingly.
        protected virtual void LoadDefaults()
        {
            VisibleColumns = new string[]
                {
                    MaxMaterialBindings.NameProperty.GetName(),
                    MaxMaterialBindings.TypeProperty.GetName(),
                    MaxMaterialBindings.ShowMapInViewportProperty.GetName(),
                    MaxMaterialBindings.MaterialIDProperty.GetName()
                };
            // Widths pair by index with VisibleColumns: 184 for name, 50 for type, 181 for the
            // viewport map flag, 73 for material ID.
            ColumnWidth = new int[] { 184, 50, 181, 73 };
            SelectChildren = false;
            EditingEnabled = true;
            ShowHierarchy = true;
            DisplayThumbnail = true;
            ThumbnailType = ThumbnailIconType.Bitmap;
            DisplayObjects = true;
            // Matches the fallback LoadSortStrategy returns for an unrecognized saved value.
            SortStrategy = SceneMaterialSortStrategy.ByMaterial;
            TraversalEmptyMaps = false;
            FindToolbarState.Visible = true;
            ViewSelectorToolbarState.Visible = false;
            SelectionToolbarState.Visible = true;
            ToolsToolbarState.Visible = true;
            FilterToolbarState.Visible = true;

            // A fresh dictionary replaces whatever the base held, so only the three keys below
            // start out set.
            FilterStates = new Dictionary<string, string>();
            FilterStates[MaterialFilterDescriptionRegistry.FilterKey.Texmaps.ToString()] = true.ToString();
            FilterStates[MaterialFilterDescriptionRegistry.FilterKey.Materials.ToString()] = true.ToString();
            // Stored as the string form of the boolean, so loading has to parse it back with the
            // same casing.
            FilterStates[MaterialFilterDescriptionRegistry.FilterKey.SubMaterialsAndMaps.ToString()] = false.ToString();
        }
    }
}

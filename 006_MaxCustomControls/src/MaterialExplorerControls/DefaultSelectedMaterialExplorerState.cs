using System.Collections.Generic;
using MaxCustomControls.BaseMaterialControls;
using MaxMaterialBindings;

namespace MaxCustomControls.MaterialExplorerControls
{
    // Captures the basic configuration of the MaterialExplorerControl at startup.
    public class DefaultSelectedMaterialExplorerState : SelectedMaterialExplorerState
    {
        // Creates a new DefaultSelectedMaterialExplorerState using all the default settings.
        public DefaultSelectedMaterialExplorerState()
        {
            // Runs inside the constructor, so an override sees fields of a derived class not yet
            // initialized.
            LoadDefaults();
        }

        // Loads all the default settings into "this".
        // Can be overridden to change which properties are hard-coded; use sparingly.
        protected virtual void LoadDefaults()
        {
            VisibleColumns = new string[]
                {   MaxMaterialBindings.NameProperty.GetName(),
                MaxMaterialBindings.MapChannelProperty.GetName(),
                MaxMaterialBindings.TextureSizeProperty.GetName()
                };
            // One width per entry in VisibleColumns, in the same order: 157 name, 167 map channel,
            // 188 texture size.
            ColumnWidth = new int[] { 157, 167, 188 };
            DisplayThumbnail = true;
            ThumbnailType = ThumbnailIconType.Bitmap;
            SyncToMaterialExplorer = true;
            SyncToMaterialLevel = true;
            // Every toolbar starts hidden, so this view shows only the tree and its columns.
            FindToolbarState.Visible = false;
            ViewSelectorToolbarState.Visible = false;
            SelectionToolbarState.Visible = false;
            ToolsToolbarState.Visible = false;
            FilterToolbarState.Visible = false;
            TraversalEmptyMaps = false;

            // No SubMaterialsAndMaps entry is set here, unlike the scene default.
            FilterStates = new Dictionary<string, string>();
            FilterStates[MaterialFilterDescriptionRegistry.FilterKey.Texmaps.ToString()] = true.ToString();
            FilterStates[MaterialFilterDescriptionRegistry.FilterKey.Materials.ToString()] = true.ToString();
        }
    }
}

/*
 * Builds the fixed starting settings for a scene explorer organized by layer. The constructor
 * calls LoadMaxDefaults, which overwrites the state inherited from
 * SceneExplorerCustomizationState. Because the method is virtual and called from the constructor,
 * a subclass override runs before that subclass's own constructor body.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using SceneExplorer;
using ExplorerFramework;

namespace MaxCustomControls.SceneExplorerControls
{

    public class DefaultLayerExplorerCustomizationState : SceneExplorerCustomizationState
    {
        public DefaultLayerExplorerCustomizationState() : base()
        {
            LoadMaxDefaults();
        }

        protected virtual void LoadMaxDefaults()
        {
            // One column and one width, so the single name column starts 302 wide.
            VisibleColumns = new String[] { SceneExplorer.NameProperty.GetName() };
            ColumnWidth = new int[] { 302 };
            SelectChildren = false;
            EditingEnabled = true;
            ShowHierarchy = true;
            AutoExpand = false;
            AdvancedFilterEnabled = false;
            AdvancedFilterMatchAll = true;

            FindToolbarState.Visible = true;
            ViewSelectorToolbarState.Visible = true;
            SelectionToolbarState.Visible = true;
            ToolsToolbarState.Visible = true;

            // A fresh dictionary replaces any inherited filter map. Every FilterKey name is stored
            // with the string bool.TrueString, so each object type filter starts enabled.
            ObjectTypeFilterStates = new Dictionary<String, String>();
            foreach (string key in Enum.GetNames(typeof(SceneExplorerFilterDescriptionRegistry.FilterKey)))
            {
                ObjectTypeFilterStates[key] = bool.TrueString;
            }

            // The loop has already set Hidden and Frozen to True, and these lines set them to True
            // explicitly again.
            ObjectTypeFilterStates[SceneExplorerFilterDescriptionRegistry.FilterKey.Hidden.ToString()] = bool.TrueString;
            ObjectTypeFilterStates[SceneExplorerFilterDescriptionRegistry.FilterKey.Frozen.ToString()] = bool.TrueString;

            DisplayInfluences = false;

            DisplayDependants = false;

            SelectInfluences = false;

            SelectDependants = false;

            FindStyleOption = ExplorerFramework.FindStyle.Contains;
            FindCaseSensitive = false;

            SyncSelection = true;


            DisplayToolbarState.Visible = true;
            ContainerToolbarState.Visible = false;
            DynamicsToolbarState.Visible = false;

            // Normal window state lets the size and location below take effect.
            TopLevelControlState.FormWindowState = FormWindowState.Normal;
            TopLevelControlState.FormSize = new System.Drawing.Size(338, 610);
            TopLevelControlState.FormLocation = new System.Drawing.Point(100, 100);

            ToolBarLayout = ToolBarLayout.Vertical;

            FilterSelectionSetEnabled = false;

            OrganizeViewBy = ViewType.ByLayer;

            DockState = 16;
        }



    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ExplorerFramework;
using MaxCustomControls;
using System.IO;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.SceneExplorerControls
{
    public class DefaultLayerExplorerCustomizationState : SceneExplorerCustomizationState
    {
        public DefaultLayerExplorerCustomizationState()
        {
            // Calls a virtual method from the constructor, so an override runs before the derived
            // class's own constructor body has set its fields.
            LoadMaxDefaults();
        }

        protected virtual void LoadMaxDefaults()
        {
            VisibleColumns = new String[] { SceneExplorer.NameProperty.GetName() };
            // One width per visible column: this array must stay the same length as
            // VisibleColumns.
            ColumnWidth = new int[] { 302 };
            SelectChildren = false;
            EditingEnabled = true;
            ShowHierarchy = true;
            AutoExpand = true;
            AdvancedFilterEnabled = false;
            AdvancedFilterMatchAll = true;
            FindToolbarState.Visible = true;
            ViewSelectorToolbarState.Visible = true;
            SelectionToolbarState.Visible = true;
            ToolsToolbarState.Visible = true;

            // Filter states are stored as strings keyed by enum name, so a key renamed in
            // FilterKey no longer matches a previously saved entry.
            ObjectTypeFilterStates = new System.Collections.Generic.Dictionary<string, string>();
            foreach (string name in Enum.GetNames(typeof(SceneExplorerFilterDescriptionRegistry.FilterKey)))
            {
                ObjectTypeFilterStates[name] = bool.TrueString;
            }

            // Every FilterKey name was already set to true by the loop above, so these two lines
            // leave the state unchanged; they only make the Hidden and Frozen defaults explicit.
            ObjectTypeFilterStates[SceneExplorerFilterDescriptionRegistry.FilterKey.Hidden.ToString()] = bool.TrueString;
            ObjectTypeFilterStates[SceneExplorerFilterDescriptionRegistry.FilterKey.Frozen.ToString()] = bool.TrueString;

            DisplayInfluences = false;
            DisplayDependants = false;
            SelectInfluences = false;
            SelectDependants = false;
            FindStyleOption = ExplorerFramework.FindStyle.StartsWith;
            FindCaseSensitive = false;
            SyncSelection = true;
            DisplayToolbarState.Visible = true;
            ContainerToolbarState.Visible = false;
            DynamicsToolbarState.Visible = false;
            TopLevelControlState.FormWindowState = FormWindowState.Normal;
            TopLevelControlState.FormSize = new System.Drawing.Size(338, 610);
            TopLevelControlState.FormLocation = new Point(100, 100);
            ToolBarLayout = ToolBarLayout.Vertical;
            FilterSelectionSetEnabled = false;
            OrganizeViewBy = ViewType.ByLayer;
            DockState = 0x0010;
        }
    }

    internal class SceneExplorerCommandTable : CommandTable
    {
        Command mDisplayInTrackviewCommand;
        Command mCopyNodesCommand;
        Command mCutNodesCommand;
        Command mPasteNodesCommand;

        public SceneExplorerCommandTable()
            : base()
        {
            //Command Creation
            mDisplayInTrackviewCommand = SceneExplorer.DisplayNodeInTrackViewCommand.Create();
            // Each command is kept in a field as well as registered, so the properties below
            // return the same instances the table holds.
            RegisterCommand(mDisplayInTrackviewCommand);

            mCopyNodesCommand = SceneExplorer.CopyNodesCommand.Create();
            RegisterCommand(mCopyNodesCommand);

            mCutNodesCommand = SceneExplorer.CutNodesCommand.Create();
            RegisterCommand(mCutNodesCommand);

            mPasteNodesCommand = SceneExplorer.PasteNodesCommand.Create();
            RegisterCommand(mPasteNodesCommand);

            
        }

        public Command DisplayInTrackviewCommand
        {
            get { return mDisplayInTrackviewCommand; }
        }
        public Command CopyNodesCommand
        {
            get { return mCopyNodesCommand; }
        }
        public Command CutNodesCommand
        {
            get { return mCutNodesCommand; }
        }
        public Command PasteNodesCommand
        {
            get { return mPasteNodesCommand; }
        }
    }
    internal class SceneExplorerFilterToolbar : FilterToolbar
    {
        /// <summary>
        /// The registry must already hold its filter descriptions here, because InitializeComponent
        /// builds one button per entry at construction time.
        /// </summary>
        public SceneExplorerFilterToolbar(FilterDescriptionRegistry filterDescriptionRegistry)
            : base(filterDescriptionRegistry)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended while buttons are added so the strip lays out once at the end rather
        /// than after every button.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            GripStyle = ToolStripGripStyle.Hidden;

            foreach (KeyValuePair<object, FilterDescription> keyValuePair in FilterDescriptionRegistry)
            {
                FilterDescription filterDescription = keyValuePair.Value;

                AddFilterButton(filterDescription);
            }

            AddSeparator();

            AddDisplayAllButton(MaxCustomControlResources.DisplayAllText);
            AddDisplayNoneButton(MaxCustomControlResources.DisplayNoneText);
            AddDisplayInvertButton(MaxCustomControlResources.DisplayInvertText);

            AddSeparator();

            AddAdvancedFilterButtons();


            this.ResumeLayout();
            this.PerformLayout();
        }
    }
}

/*
 * The Material Explorer window: the scene's materials in the upper panel (a RichMaterialExplorerControl
 * on the scene material traversal) and the materials of the selection in the lower panel (a
 * SelectedMaterialExplorerControl), split by a movable splitter, with menus bound to the scene and
 * selected command tables, like BooleanExplorerDialog. The upper panel is the window's
 * ExplorerControl. While the lower panel's SyncToMaterialExplorer is on, it lists what is selected
 * in the upper panel (or the topmost materials of it), without object rows. The saved state nests each
 * panel's state under SceneMaterialExplorerStateName and SelectedMaterialExplorerStateName and
 * keeps the splitter position.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ExplorerFramework;
using MaxCustomControls.BaseMaterialControls;
using MaxCustomControls.CommandSystem;
using MaxMaterialBindings;

namespace MaxCustomControls.MaterialExplorerControls
{
    /// <summary>
    /// Builds both panels, each on its own DataFacade over a fresh SceneMaterialTraversal, wires
    /// the menus to the two command tables, and then loads the default customization state.
    /// Selection changes in the upper panel, and toggles of the lower panel's two sync options, all
    /// go to one handler that refills the lower panel from the upper panel's selected nodes.
    /// Replacing ExplorerControl moves the selection subscription and the context menu to the new
    /// upper panel. Saving and loading work only with MaterialExplorerCustomizationState and
    /// recurse into both panels.
    /// </summary>
    public class MaterialExplorerDialog : ExplorerContainer
    {
        /// <summary>
        /// LoadState finds each panel's child state by these names, and SaveState writes them onto
        /// the child states.
        /// </summary>
        internal static string SceneMaterialExplorerStateName = "SceneMaterialExplorer";
        internal static string SelectedMaterialExplorerStateName = "SelectedMaterialExplorer";

        public MaterialExplorerDialog()
            : this("Material Explorer")
        {
        }

        public MaterialExplorerDialog(string name)
        {
            // The command tables must exist before the AddMenu calls, which read their commands.
            mSceneCommandTable = new SceneMaterialExplorerCommandTable();
            mSelectedCommandTable = new SelectedMaterialExplorerCommandTable();
            // Horizontal orientation stacks the panels: Panel1 holds the scene panel above, Panel2
            // the selected panel below.
            mSplitContainer = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Name = "mSplitContainer" };
            mMenuStrip = new ExplorerMenuStrip { Name = "mMenuStrip" };
            mMenuStrip.MouseDown += HandleMenuStripMouseDown;

            AddMenu(MaxCustomControlResources.SelectMenuItem,
                mSceneCommandTable.SelectAllCommand, mSceneCommandTable.SelectNoneCommand, mSceneCommandTable.SelectInvertCommand,
                mSceneCommandTable.SelectAllMaterialsCommand, mSceneCommandTable.SelectAllTexmapsCommand);
            AddMenu(MaxCustomControlResources.DisplayMenuItem,
                mSceneCommandTable.ToggleDisplayThumbnailCommand, mSceneCommandTable.SetSmallThumbnailIconCommand,
                mSceneCommandTable.SetLargeThumbnailIconCommand, mSceneCommandTable.ToggleDisplayObjectsCommand,
                mSceneCommandTable.ToggleTraversalEmptyMapsCommand, mSceneCommandTable.SortByMaterialCommand,
                mSceneCommandTable.SortByObjectCommand, mSceneCommandTable.ExpandAllCommand, mSceneCommandTable.CollapseAllCommand);
            AddMenu("Tools",
                mSceneCommandTable.SelectObjectsInSceneCommand, mSceneCommandTable.SelectObjectByMaterialCommand,
                mSceneCommandTable.ShowBitmapPathEditorCommand, mSceneCommandTable.SaveSceneMaterialsCommand,
                mSceneCommandTable.ToggleLockEditingCommand, mSelectedCommandTable.ToggleSyncToMaterialExplorerCommand,
                mSelectedCommandTable.ToggleSyncToMaterialLevelCommand);
            AddMenu(MaxCustomControlResources.CustomizeToolStripMenuItem, mSceneCommandTable.LaunchColumnChooserCommand);

            Controls.Add(mSplitContainer);
            Controls.Add(mMenuStrip);
            MainMenuStrip = mMenuStrip;
            // The form sees key events before the focused control does.
            KeyPreview = true;
            ClientSize = new System.Drawing.Size(524, 735);
            Text = name;

            DataFacade selectedFacade = CreateFacade("Selected Material Data Set");
            ((SceneMaterialTraversal)selectedFacade.Traversal).SceneTraversalPolicy.DisplayObjects = false;
            mSelectedControl = new SelectedMaterialExplorerControl(name, selectedFacade);
            mSelectedControl.Dock = DockStyle.Fill;
            mSplitContainer.Panel2.Controls.Add(mSelectedControl);
            mSelectedCommandTable.Explorer = mSelectedControl;
            // Turning either option on runs the same refresh as a selection change, so the lower
            // panel catches up at once instead of waiting for the next selection.
            mSelectedControl.SyncToMaterialExplorerChanged += HandleScenePanelSelectionChanged;
            mSelectedControl.SyncToMaterialLevelChanged += HandleScenePanelSelectionChanged;

            // Set after the lower panel exists; the setter hooks selection changes and builds the
            // context menu.
            ExplorerControl = new RichMaterialExplorerControl(name, CreateFacade("Scene Material Data Set"));
            ExplorerControl.RoutedKeyEvent += RouteKeyEventToApplication;
            mSelectedControl.RoutedKeyEvent += RouteKeyEventToApplication;

            // Runs last because LoadState uses both mSceneControl and mSelectedControl.
            LoadState(new DefaultMaterialExplorerCustomizationState());
        }

        /// <summary>
        /// Every facade gets its own notification listener, disposed with the window; the traversal
        /// root row is left out.
        /// </summary>
        private DataFacade CreateFacade(string title)
        {
            DataFacade facade = new DataFacade(title, new SceneMaterialTraversal(), SceneMaterialPropertyRegistry.GetInstance())
            {
                IncludeTraversalRoot = false
            };
            SceneMaterialNotificationListener listener = new SceneMaterialNotificationListener();
            listener.SetTargetDataFacade(facade);
            Disposed += (sender, e) => listener.Dispose();
            return facade;
        }

        /// <summary>
        /// Items keep the order of the commands passed.
        /// </summary>
        private void AddMenu(string text, params Command[] commands)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            foreach (Command command in commands)
            {
                CommandMenuItem item = new CommandMenuItem();
                item.Command = command;
                menu.DropDownItems.Add(item);
            }
            mMenuStrip.Items.Add(menu);
        }

        private void HandleScenePanelSelectionChanged(object sender, EventArgs e)
        {
            // mSceneControl may still be null when a sync option changes before the upper panel is
            // set.
            if (mSelectedControl.SyncToMaterialExplorer && mSceneControl != null)
            {
                mSelectedControl.ShowMaterialsOf(mSceneControl.DataFacade, mSceneControl.GetSelectedNodes(false, false, false));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ExplorerControl ExplorerControl
        {
            get { return mSceneControl; }
            set
            {
                // Null or any other control type throws, so mSceneControl is never replaced by
                // null.
                RichMaterialExplorerControl control = value as RichMaterialExplorerControl;
                if (control == null)
                {
                    throw new ArgumentException();
                }
                if (mSceneControl != null)
                {
                    // The old panel is detached from the split container and unsubscribed, so its
                    // selection stops driving the lower panel.
                    mSplitContainer.Panel1.Controls.Remove(mSceneControl);
                    mSceneControl.TreeList.SelectionChanged -= HandleScenePanelSelectionChanged;
                }
                mSceneControl = control;
                mSceneControl.Dock = DockStyle.Fill;
                mSplitContainer.Panel1.Controls.Add(mSceneControl);
                mSceneCommandTable.Explorer = mSceneControl;
                mSceneControl.TreeList.SelectionChanged += HandleScenePanelSelectionChanged;
                // Whatever menu the control came with is replaced by: assign to selection, select
                // objects by material, a separator, rename.
                mSceneControl.TreeListContextMenuStrip.Items.Clear();
                mSceneControl.AddContextMenuCommand(mSceneCommandTable.AssignMaterialToViewportSelectionCommand);
                mSceneControl.AddContextMenuCommand(mSceneCommandTable.SelectObjectByMaterialCommand);
                mSceneControl.AddContextMenuSeparator();
                mSceneControl.AddContextMenuCommand(mSceneCommandTable.RenameCommand);
            }
        }

        internal SelectedMaterialExplorerControl SelectedMaterialExplorerControl
        {
            get { return mSelectedControl; }
        }

        /// <summary>
        /// SaveState and LoadState cast to this type and give up on any other.
        /// </summary>
        protected override FormCustomizationState CreateState()
        {
            return new MaterialExplorerCustomizationState();
        }

        public override ICustomizationState SaveState()
        {
            MaterialExplorerCustomizationState state = base.SaveState() as MaterialExplorerCustomizationState;
            ICustomizationState sceneState = mSceneControl.SaveState();
            ICustomizationState selectedState = mSelectedControl.SaveState();
            // If any of the three states is missing, nothing is returned rather than a partial
            // state.
            if (state == null || sceneState == null || selectedState == null)
            {
                return null;
            }
            state.SplitterDistance = mSplitContainer.SplitterDistance;
            // Any name the panels gave their states is overwritten with the fixed names LoadState
            // looks up.
            sceneState.StateName = SceneMaterialExplorerStateName;
            selectedState.StateName = SelectedMaterialExplorerStateName;
            state.AddChild(sceneState);
            state.AddChild(selectedState);
            return state;
        }

        public override bool LoadState(ICustomizationState stateToLoad)
        {
            MaterialExplorerCustomizationState state = stateToLoad as MaterialExplorerCustomizationState;
            if (state == null || !base.LoadState(state))
            {
                return false;
            }
            // Only distances strictly inside the splitter's height apply: with a height of 700,
            // 350 applies, while 0 or 800 leaves the current position.
            if (state.SplitterDistance > 0 && state.SplitterDistance < mSplitContainer.Height)
            {
                mSplitContainer.SplitterDistance = state.SplitterDistance;
            }
            // Both panels are always loaded, even if the first fails; the result is true only when
            // both succeed.
            bool sceneLoaded = mSceneControl.LoadState(state.GetChildByName(SceneMaterialExplorerStateName));
            bool selectedLoaded = mSelectedControl.LoadState(state.GetChildByName(SelectedMaterialExplorerStateName));
            return sceneLoaded && selectedLoaded;
        }

        private readonly SceneMaterialExplorerCommandTable mSceneCommandTable;
        private readonly SelectedMaterialExplorerCommandTable mSelectedCommandTable;
        private readonly SplitContainer mSplitContainer;
        private readonly ExplorerMenuStrip mMenuStrip;
        /// <summary>
        /// Not readonly, since the ExplorerControl setter replaces it.
        /// </summary>
        private RichMaterialExplorerControl mSceneControl;
        private SelectedMaterialExplorerControl mSelectedControl;
    }
}

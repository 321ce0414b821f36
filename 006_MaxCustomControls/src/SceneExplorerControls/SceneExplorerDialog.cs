/*
 * Window of a scene explorer: a menu bar over a RichSceneExplorerControl on the scene's nodes, in a
 * tool-strip container, like BooleanExplorerDialog. The menus run the scene command table's
 * commands (select, expand/collapse, copy/cut/paste, track view, editing lock, column chooser) on
 * the control. Its saved state is the control's SceneExplorerCustomizationState, whose
 * TopLevelControlState keeps this window's size, location and window state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ExplorerFramework;
using MaxCustomControls.CommandSystem;
using SceneExplorer;

namespace MaxCustomControls.SceneExplorerControls
{
    /// <summary>
    /// A form that fills a tool-strip container with one RichSceneExplorerControl and drives it
    /// through a SceneExplorerCommandTable. Its saved state combines that control's state with this
    /// window's bounds.
    /// </summary>
    public class SceneExplorerDialog : ExplorerContainer
    {
        public SceneExplorerDialog()
            : this("Scene Explorer")
        {
        }

        /// <summary>
        /// The command table is built first because AddMenu reads its commands. The explorer
        /// control is assigned last, through the property, which also wires the commands and the
        /// context menu to it.
        /// </summary>
        public SceneExplorerDialog(string name)
        {
            mCommandTable = new SceneExplorerCommandTable();
            mToolStripContainer = new ToolStripContainer { Dock = DockStyle.Fill, Name = "mToolStripContainer" };
            mMenuStrip = new ExplorerMenuStrip { Name = "mMenuStrip" };
            mMenuStrip.MouseDown += HandleMenuStripMouseDown;

            // One top-level menu per call, in call order. Each command becomes one item, in the
            // order given.
            AddMenu(MaxCustomControlResources.SelectMenuItem,
                mCommandTable.SelectAllCommand, mCommandTable.SelectNoneCommand, mCommandTable.SelectInvertCommand,
                mCommandTable.ToggleSelectChildrenCommand);
            AddMenu(MaxCustomControlResources.DisplayMenuItem,
                mCommandTable.ExpandAllCommand, mCommandTable.ExpandSelectedCommand,
                mCommandTable.CollapseAllCommand, mCommandTable.CollapseSelectedCommand);
            AddMenu("Edit",
                mCommandTable.CopyNodesCommand, mCommandTable.CutNodesCommand, mCommandTable.PasteNodesCommand,
                mCommandTable.RenameCommand, mCommandTable.DisplayInTrackviewCommand, mCommandTable.ToggleLockEditingCommand);
            AddMenu(MaxCustomControlResources.CustomizeToolStripMenuItem,
                mCommandTable.LaunchColumnChooserCommand, mCommandTable.ToggleAdvancedFilterCommand,
                mCommandTable.ConfigAdvancedFilterCommand);

            // The fill container is added before the menu strip, so the docked menu strip takes
            // the top edge and the container fills the rest.
            Controls.Add(mToolStripContainer);
            Controls.Add(mMenuStrip);
            MainMenuStrip = mMenuStrip;
            KeyPreview = true;
            ClientSize = new System.Drawing.Size(338, 610);
            Text = name;

            // The same facade is given to the notification listener and to the control, so both
            // work on one instance.
            DataFacade facade = new DataFacade("Scene Data Set", new SceneExplorerTraversal(), SceneExplorerPropertyRegistry.GetInstance())
            {
                IncludeTraversalRoot = false
            };
            mNotificationListener.SetTargetDataFacade(facade);
            // Goes through the ExplorerControl setter, not the field, so placement, command
            // binding and the context menu are all set up.
            ExplorerControl = new RichSceneExplorerControl(name, facade);
            ExplorerControl.RoutedKeyEvent += RouteKeyEventToApplication;
        }

        /// <summary>
        /// Each CommandMenuItem takes its text and action from the Command assigned to it.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ExplorerControl ExplorerControl
        {
            get { return mExplorerControl; }
            set
            {
                // Anything that is not a RichSceneExplorerControl, including null, is rejected
                // with ArgumentException.
                RichSceneExplorerControl control = value as RichSceneExplorerControl;
                if (control == null)
                {
                    throw new ArgumentException();
                }
                // The previous control is taken out of the content panel first, so the panel holds
                // only one explorer.
                if (mExplorerControl != null)
                {
                    mToolStripContainer.ContentPanel.Controls.Remove(mExplorerControl);
                }
                mExplorerControl = control;
                mExplorerControl.Dock = DockStyle.Fill;
                mToolStripContainer.ContentPanel.Controls.Add(mExplorerControl);
                // The command table is pointed at the new control before its commands are added to
                // that control's context menu.
                mCommandTable.Explorer = mExplorerControl;
                // Clearing first keeps a second assignment from doubling the entries. The menu
                // becomes Copy, Cut, Paste, a separator, then Rename.
                mExplorerControl.TreeListContextMenuStrip.Items.Clear();
                mExplorerControl.AddContextMenuCommand(mCommandTable.CopyNodesCommand);
                mExplorerControl.AddContextMenuCommand(mCommandTable.CutNodesCommand);
                mExplorerControl.AddContextMenuCommand(mCommandTable.PasteNodesCommand);
                mExplorerControl.AddContextMenuSeparator();
                mExplorerControl.AddContextMenuCommand(mCommandTable.RenameCommand);
            }
        }

        /// <summary>
        /// The explorer's state, with this window's bounds as its TopLevelControlState.
        /// </summary>
        public override ICustomizationState SaveState()
        {
            // Returns the control's own state object with this window's size, location and window
            // state copied into its TopLevelControlState. The result is null when either state is
            // of an unexpected type.
            SceneExplorerCustomizationState state = mExplorerControl.SaveState() as SceneExplorerCustomizationState;
            FormCustomizationState formState = base.SaveState() as FormCustomizationState;
            if (state == null || formState == null)
            {
                return null;
            }
            state.TopLevelControlState.FormSize = formState.FormSize;
            state.TopLevelControlState.FormLocation = formState.FormLocation;
            state.TopLevelControlState.FormWindowState = formState.FormWindowState;
            return state;
        }

        public override bool LoadState(ICustomizationState stateToLoad)
        {
            SceneExplorerCustomizationState state = stateToLoad as SceneExplorerCustomizationState;
            // The window's bounds are applied first; if that fails, the explorer's state is not
            // loaded at all and false is returned.
            if (state == null || !base.LoadState(state.TopLevelControlState))
            {
                return false;
            }
            return mExplorerControl.LoadState(state);
        }

        /// <summary>
        /// The listener is nulled after disposal, so a second Dispose(true) does not dispose it
        /// again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && mNotificationListener != null)
            {
                mNotificationListener.Dispose();
                mNotificationListener = null;
            }
            base.Dispose(disposing);
        }

        private readonly SceneExplorerCommandTable mCommandTable;
        private readonly ToolStripContainer mToolStripContainer;
        private readonly ExplorerMenuStrip mMenuStrip;
        private RichSceneExplorerControl mExplorerControl;
        /// <summary>
        /// Created with the instance, so the constructor can hand it the data facade.
        /// </summary>
        private SceneExplorerNotificationListener mNotificationListener = new SceneExplorerNotificationListener();
    }
}

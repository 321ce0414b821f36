using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MaxCustomControls.MenuSystem;
using MaxCustomControls.XtraGridSupport;
using MaxCustomControls;
using MaxCustomControls.Converter;
using ManagedServices;
using CSharpUtilities;
using ExplorerFramework;
using MaxCustomControls.CommandSystem;
using MaxCustomControls.ToolBarSystem;
using MaxCustomControls.HeaderCustomizerControls;
using MaxCustomControls.TreeListSupport;
using MaxCustomControls.FindToolBarSystem;
using MaxCustomControls.Properties;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// A dockable dialog that contains one Scene Crease Explorer control.
    /// </summary>
    public class CreaseExplorerDialog : ExplorerContainer
    {
        /// <summary>
        /// The dialog's id, used for saving position data.
        /// </summary>
        internal static string SceneCreaseExplorerStateName = "SceneCreaseExplorer";

        /// <summary>
        /// The Scene Crease Explorer Control containerd withn the dialog. Needs to be private
        /// because we need to cast the base ExplorerContainer.ExplorerControl to
        /// SceneCreaseExplorerControl
        /// </summary>
        private SceneCreaseExplorerControl mSceneCreaseExplorer;
        /// <summary>
        /// One command table serves the dialog for its whole life. Each time the explorer control
        /// is swapped it is re-pointed at the new control through its Explorer property, so menu
        /// items bound to it never need rebinding.
        /// </summary>
        private SceneCreaseExplorerCommandTable mSceneCreaseCommandTable = new SceneCreaseExplorerCommandTable();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ExplorerMenuStrip mMenuStrip;
        private System.Windows.Forms.ToolStripContainer mToolStripContainer;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseSelectMenu;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseDisplayMenu;
        private CommandSystem.CommandMenuItem mSceneCreaseSelectAllMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseSelectAllCreasesMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseSelectNoneMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseSelectInvertMenuItem;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseFindCaseSensitiveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseFindUsingWildcardsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseCustomizeMenu;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseFindUsingRegularExpressionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseToolbarsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseToolsMenuItem;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator2;
        private CommandSystem.CommandMenuItem mSceneCreaseExpandAllMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseExpandSelectedMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseExpandObjectsMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseCollapseAllMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseCollapseSelectedMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseCollapseObjectsMenuItem;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator3;
        private CommandSystem.CommandMenuItem mSceneCreaseLockEditingMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseColumnChooserMenuItem;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator4;
        private CommandSystem.CommandMenuItem mSceneCreaseSelectByCreaseMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseSelectInSceneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseFindToggleOnOffMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseSelectionToggleOnOffMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseToolsToggleOnOffMenuItem;
        /// <summary>
        /// Unlike the other command items, these two take their commands from the explorer control
        /// itself. They are bound in OnSceneCreaseExplorerControlSetup and cleared in
        /// OnSceneCreaseExplorerControlRemoved.
        /// </summary>
        private CommandSystem.CommandMenuItem mSceneCreaseDisplayVertexCreasesMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseDisplayEdgeCreasesMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseDisplayObjectsMenuItem;

        private CommandSystem.CommandMenuItem mSceneCreaseSortByObjectMenuItem;
        private CommandSystem.CommandMenuItem mSceneCreaseSortByCreaseMenuItem;

        /// <summary>
        /// The name is passed on to the SceneCreaseExplorerControl constructor.
        /// </summary>
        public CreaseExplorerDialog()
            : this("Crease Explorer")
        {
        }

        /// <summary>
        /// Constructs a Scene Crease Explorer control as well as this dialog
        /// that wraps it.
        /// </summary>
        public CreaseExplorerDialog(string name)
        {
            // InitializeComponent must run first: the local setup assigns text, commands and
            // handlers to menu items that only exist once the designer code has created them.
            InitializeComponent();
            InitializeComponentLocal(name);
        }

        /// <summary>
        /// Adding an item that is already present is ignored, so repeated calls cannot produce
        /// duplicate entries.
        /// </summary>
        public virtual void AppendCustomizeMenuItem(ToolStripMenuItem menuItem)
        {
            if (mSceneCreaseCustomizeMenu != null && !mSceneCreaseCustomizeMenu.DropDownItems.Contains(menuItem))
            {
                mSceneCreaseCustomizeMenu.DropDownItems.Add(menuItem);
            }
        }

        /// <summary>
        /// We need our own initialization routine to add our own local management.
        /// </summary>
        private void InitializeComponentLocal(string name)
        {
            // Setup our text
            Text = MaxCustomControlResources.CreaseExplorerDialogTitleBase;
            mSceneCreaseSelectMenu.Text = MaxCustomControlResources.SelectMenuItem;
            mSceneCreaseDisplayMenu.Text = MaxCustomControlResources.DisplayMenuItem;
            mSceneCreaseToolsMenuItem.Text = MaxCustomControlResources.SceneCreaseExplorerToolsMenuItem;
            mSceneCreaseCustomizeMenu.Text = MaxCustomControlResources.CustomizeToolStripMenuItem;
            mSceneCreaseToolbarsMenuItem.Text = MaxCustomControlResources.ToolbarsToolStripMenuItem;

            // Setup Menus
            mSceneCreaseSelectAllMenuItem.Command = mSceneCreaseCommandTable.SelectAllCommand;
            mSceneCreaseSelectAllCreasesMenuItem.Command = mSceneCreaseCommandTable.SelectAllCreasesCommand;
            mSceneCreaseSelectNoneMenuItem.Command = mSceneCreaseCommandTable.SelectNoneCommand;
            mSceneCreaseSelectInvertMenuItem.Command = mSceneCreaseCommandTable.SelectInvertCommand;
            mSceneCreaseFindCaseSensitiveMenuItem.Text = MaxCustomControlResources.FindCaseSensitiveText;
            // Case sensitivity reacts to CheckedChanged, so it also fires when code sets Checked.
            // Wildcards and regular expressions react to Click, which fires only on user clicks;
            // with CheckOnClick, Checked has already flipped by the time Click is raised.
            mSceneCreaseFindCaseSensitiveMenuItem.CheckedChanged += new EventHandler(HandleFindCaseSensitiveCheckedChanged);
            mSceneCreaseFindUsingRegularExpressionsMenuItem.Text = MaxCustomControlResources.FindUsingRegexText;
            mSceneCreaseFindUsingRegularExpressionsMenuItem.Click += new EventHandler(HandleFindUsingRegularExpressionsClicked);
            mSceneCreaseFindUsingWildcardsMenuItem.Text = MaxCustomControlResources.FindUsingWildcardsText;
            mSceneCreaseFindUsingWildcardsMenuItem.Click += new EventHandler(HandleFindUsingWildcardsClicked);

            // The vertex and edge crease display items are not bound here, because their commands
            // belong to the explorer control, which does not exist yet.
            mSceneCreaseDisplayObjectsMenuItem.Command = mSceneCreaseCommandTable.ToggleDisplayObjectsCommand;

            mSceneCreaseSortByCreaseMenuItem.Command = mSceneCreaseCommandTable.SortByCreaseCommand;
            mSceneCreaseSortByObjectMenuItem.Command = mSceneCreaseCommandTable.SortByObjectCommand;

            mSceneCreaseExpandAllMenuItem.Command = mSceneCreaseCommandTable.ExpandAllCommand;
            mSceneCreaseExpandSelectedMenuItem.Command = mSceneCreaseCommandTable.ExpandSelectedCommand;
            mSceneCreaseExpandObjectsMenuItem.Command = mSceneCreaseCommandTable.ExpandObjectsNodeCommand;

            mSceneCreaseCollapseAllMenuItem.Command = mSceneCreaseCommandTable.CollapseAllCommand;
            mSceneCreaseCollapseSelectedMenuItem.Command = mSceneCreaseCommandTable.CollapseSelectedCommand;
            mSceneCreaseCollapseObjectsMenuItem.Command = mSceneCreaseCommandTable.CollapseObjectsNodeCommand;

            mSceneCreaseSelectInSceneMenuItem.Command = mSceneCreaseCommandTable.SelectObjectsInSceneCommand;
            mSceneCreaseSelectByCreaseMenuItem.Command = mSceneCreaseCommandTable.SelectObjectsByCreaseCommand;
            mSceneCreaseLockEditingMenuItem.Command = mSceneCreaseCommandTable.ToggleLockEditingCommand;
            mSceneCreaseColumnChooserMenuItem.Command = mSceneCreaseCommandTable.LaunchColumnChooserCommand;

            mSceneCreaseFindToggleOnOffMenuItem.Text = MaxCustomControlResources.ShowFindToolbarToolStripMenuItem;
            mSceneCreaseFindToggleOnOffMenuItem.CheckedChanged += new System.EventHandler(HandleShowFindToolbarCheckedChanged);
            mSceneCreaseSelectionToggleOnOffMenuItem.Text = MaxCustomControlResources.ShowSelectionToolbarToolStripMenuItem;
            mSceneCreaseSelectionToggleOnOffMenuItem.CheckedChanged += new System.EventHandler(HandleShowSelectionToolbarCheckedChanged);
            mSceneCreaseToolsToggleOnOffMenuItem.Text = MaxCustomControlResources.ShowToolsToolbarToolStripMenuItem;
            mSceneCreaseToolsToggleOnOffMenuItem.CheckedChanged += new System.EventHandler(HandleShowToolsToolbarCheckedChanged);
            mMenuStrip.MouseDown += new MouseEventHandler(HandleMenuStripMouseDown);

            // Create the Crease data facade then create the Crease Explorer control based off of it
            DataFacade sceneCreaseDataFacade = new DataFacade("Scene Crease Data Set", new MaxCreaseBindings.SceneCreaseTraversal(), MaxCreaseBindings.SceneCreasePropertyRegistry.GetInstance());
            sceneCreaseDataFacade.IncludeTraversalRoot = false;
            // Assigning through the property runs OnSceneCreaseExplorerControlSetup, which docks
            // the control, hooks the toolbar events and builds the context menu. This must happen
            // before the next line and before LoadState, because both use the control.
            this.ExplorerControl = new SceneCreaseExplorerControl(name, sceneCreaseDataFacade);
            mSceneCreaseExplorer.TreeList.QuickColumnSwitcherEnabled = true;

            // Restore our user customization state
            LoadState(new DefaultCreaseExplorerCustomizationState());

            // Push events up
            this.ExplorerControl.RoutedKeyEvent += new EventHandler<RoutedKeyEventArgs>(RouteKeyEventToApplication);
        }

        /// <summary>
        /// Configures the explorer's treeview context menu to have the appropriate
        /// commands in it.
        /// </summary>
        protected virtual void ConfigureSceneCreaseExplorerContextMenu()
        {
            // Start by clearing out what ever is part of the default context menu
            this.ExplorerControl.TreeListContextMenuStrip.Items.Clear();

            // Add our own commands
            this.ExplorerControl.AddContextMenuCommand(mSceneCreaseCommandTable.SelectObjectsInSceneCommand);
            this.ExplorerControl.AddContextMenuCommand(mSceneCreaseCommandTable.SelectObjectsByCreaseCommand);

            // Add the filter commands
            ExplorerControl.AddContextMenuSeparator();
            // Only a SceneCreaseExplorerControl carries the vertex and edge filter commands. A
            // subclass that overrides ExplorerControl to return another type gets the separator
            // but no filter entries.
            SceneCreaseExplorerControl creaseExplorer = this.ExplorerControl as SceneCreaseExplorerControl;
            if (creaseExplorer != null)
            {
                this.ExplorerControl.AddContextMenuCommand(creaseExplorer.ToggleFilterVertexCreasesCommand);
                this.ExplorerControl.AddContextMenuCommand(creaseExplorer.ToggleFilterEdgeCreasesCommand);
            }
            
            // Disable the hide filters button
            this.ExplorerControl.HideFiltersButton.Enabled = false;
        }

        /// <summary>
        /// The explorer control within the dialog
        /// </summary>
        public override ExplorerControl ExplorerControl
        {
            get
            {
                return mSceneCreaseExplorer;
            }

            set
            {
                // A null value also fails this cast, so passing null throws rather than detaching
                // the current control.
                SceneCreaseExplorerControl sceneCreaseExplorer = value as SceneCreaseExplorerControl;
                if (sceneCreaseExplorer == null)
                {
                    throw new ArgumentException();
                }

                // Toss out the old one, if it exists
                if (mSceneCreaseExplorer != null)
                {
                    // Teardown must run while the field still refers to the old control, since it
                    // unhooks handlers from that control's toolbars.
                    OnSceneCreaseExplorerControlRemoved();
                }

                // Setup the new one
                mSceneCreaseExplorer = sceneCreaseExplorer;

                // Make sure the new control is setup properly
                if (mSceneCreaseExplorer != null)
                {
                    OnSceneCreaseExplorerControlSetup();
                }
            }
        }

        /// <summary>
        /// Performs all the necessary teardown of an explorer control
        /// </summary>
        private void OnSceneCreaseExplorerControlRemoved()
        {
            // Unsubscribing with a new delegate works because delegates compare equal by target
            // and method.
            mSceneCreaseExplorer.FindToolBar.VisibleChanged -= new EventHandler(HandleSceneCreaseFindToolbarVisibleChanged);
            mSceneCreaseExplorer.SelectionToolBar.VisibleChanged -= new EventHandler(HandleSceneCreaseSelectionToolbarVisibleChanged);
            mSceneCreaseExplorer.ToolsToolBar.VisibleChanged -= new EventHandler(HandleSceneCreaseToolsToolbarVisibleChanged);
            mSceneCreaseCommandTable.Explorer = null;

            // Cleared so the Display menu does not keep driving the filter commands of a control
            // that has been replaced.
            mSceneCreaseDisplayVertexCreasesMenuItem.Command = null;
            mSceneCreaseDisplayEdgeCreasesMenuItem.Command = null;

            // Take the old control out of the content panel.
            mToolStripContainer.ContentPanel.Controls.Remove(mSceneCreaseExplorer);
        }

        /// <summary>
        /// Performs all the necessary initialization of the explorer control. Additional
        /// control setup should be in private methods following this one
        /// </summary>
        private void OnSceneCreaseExplorerControlSetup()
        {
            // Make the explorer fill the dialog
            mSceneCreaseExplorer.Dock = DockStyle.Fill;
            // The control fills the content panel, which leaves the container's edge panels free
            // for tool strips.
            mToolStripContainer.ContentPanel.Controls.Add(mSceneCreaseExplorer);

            // Setup the events
            mSceneCreaseExplorer.FindToolBar.VisibleChanged += new EventHandler(HandleSceneCreaseFindToolbarVisibleChanged);
            mSceneCreaseExplorer.SelectionToolBar.VisibleChanged += new EventHandler(HandleSceneCreaseSelectionToolbarVisibleChanged);
            mSceneCreaseExplorer.ToolsToolBar.VisibleChanged += new EventHandler(HandleSceneCreaseToolsToolbarVisibleChanged);
            mSceneCreaseExplorer.DragAndDropEnabled = true;

            // Setup the command table
            mSceneCreaseCommandTable.Explorer = this.ExplorerControl;

            // Setup the Display menu command items
            SceneCreaseExplorerControl creaseExplorer = this.ExplorerControl as SceneCreaseExplorerControl;
            if (creaseExplorer != null)
            {
                mSceneCreaseDisplayVertexCreasesMenuItem.Command = creaseExplorer.ToggleFilterVertexCreasesCommand;
                mSceneCreaseDisplayEdgeCreasesMenuItem.Command = creaseExplorer.ToggleFilterEdgeCreasesCommand;
            }

            // Setup the view to use our local context menu
            ConfigureSceneCreaseExplorerContextMenu();
        }

        #region Saving and Loading Data Controls

        /// <summary>
        /// Packages up the control's current state so that we can persist it across
        /// program operations.
        /// </summary>
        /// <returns>The state object that was created.</returns>
        public override ICustomizationState SaveState()
        {
            // Let the browser save its state and then tack the scene crease explorer on top
            CreaseExplorerCustomizationState customizationState = base.SaveState() as CreaseExplorerCustomizationState;
            // CreateState supplies a CreaseExplorerCustomizationState. If the base returns any
            // other type, nothing is saved at all, not even the form's own part.
            if (customizationState == null)
            {
                return null;
            }

            // Save the explorer's data -- tack it onto the end
            ICustomizationState explorerState = this.ExplorerControl.SaveState();
            if (explorerState == null)
            {
                return null;
            }
            // LoadState looks the child up under this same name, so renaming it orphans every
            // state saved earlier.
            explorerState.StateName = SceneCreaseExplorerStateName;
            customizationState.AddChild(explorerState);

            return customizationState;
        }

        /// <summary>
        /// Given a user state snapshot object, re-applies all the state that was saved.
        /// </summary>
        /// <param name="stateToLoad">The state to reapply data to the control from.</param>
        /// <returns>True if the state was loaded successfully, false otherwise.</returns>
        public override bool LoadState(ICustomizationState stateToLoad)
        {
            // The base state is applied first. If it fails, the explorer's state is not attempted.
            if (stateToLoad == null || !base.LoadState(stateToLoad))
            {
                return false;
            }

            // Make sure the object is an expected type
            CreaseExplorerCustomizationState customizationState = stateToLoad as CreaseExplorerCustomizationState;
            if (customizationState == null)
            {
                return false;
            }

            // Extract the state that's appropriate for this control
            // Have the explorer load it's state
            if (!this.ExplorerControl.LoadState(customizationState.GetChildByName(SceneCreaseExplorerStateName)))
            {
                // Couldn't load explorer's state
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gives the base class the derived state type, so SaveState can attach the explorer's
        /// child state to it.
        /// </summary>
        protected override FormCustomizationState CreateState()
        {
            return new CreaseExplorerCustomizationState();
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// When the Scene Crease Explorer's Find toolbar visibility is changed this event handler is called which
        /// updates the check box in the customize menu.
        /// </summary>
        /// <param name="sender">Event sender - note that this should only be called by the SceneCreaseExplorer.FindToolBar.</param>
        /// <param name="e">Event data.</param>
        private void HandleSceneCreaseFindToolbarVisibleChanged(object sender, EventArgs e)
        {
            // The check mark copies the toolbar's actual visibility rather than toggling, so it
            // stays correct however the toolbar was shown or hidden. Setting Checked raises
            // CheckedChanged, which runs HandleShowFindToolbarCheckedChanged.
            mSceneCreaseFindToggleOnOffMenuItem.Checked = this.ExplorerControl.FindToolBar.Visible;
        }

        /// <summary>
        /// When the Scene Crease Explorer's Selection toolbar visibility is changed this event handler is called which
        /// updates the check box in the customize menu.
        /// </summary>
        /// <param name="sender">Event sender - note that this should only be called by the SceneCreaseExplorer.SelectionToolBar.</param>
        /// <param name="e">Event data.</param>
        private void HandleSceneCreaseSelectionToolbarVisibleChanged(object sender, EventArgs e)
        {
            mSceneCreaseSelectionToggleOnOffMenuItem.Checked = this.ExplorerControl.SelectionToolBar.Visible;
        }

        /// <summary>
        /// When the Scene Crease Explorer's Tools toolbar visibility is changed this event handler is called which
        /// updates the check box in the customize menu.
        /// </summary>
        /// <param name="sender">Event sender - note that this should only be called by the SceneCreaseExplorer.ToolsToolBar.</param>
        /// <param name="e">Event data.</param>
        private void HandleSceneCreaseToolsToolbarVisibleChanged(object sender, EventArgs e)
        {
            mSceneCreaseToolsToggleOnOffMenuItem.Checked = this.ExplorerControl.ToolsToolBar.Visible;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mMenuStrip = new MaxCustomControls.ExplorerMenuStrip();
            this.mSceneCreaseSelectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneCreaseSelectAllMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseSelectAllCreasesMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseSelectNoneMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseSelectInvertMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mSceneCreaseFindCaseSensitiveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneCreaseFindUsingWildcardsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneCreaseFindUsingRegularExpressionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneCreaseDisplayMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneCreaseDisplayVertexCreasesMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseDisplayEdgeCreasesMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseDisplayObjectsMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mSceneCreaseSortByCreaseMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseSortByObjectMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mSceneCreaseExpandAllMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseExpandSelectedMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseExpandObjectsMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseCollapseAllMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseCollapseSelectedMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseCollapseObjectsMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseToolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneCreaseSelectInSceneMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseSelectByCreaseMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mSceneCreaseLockEditingMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseCustomizeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneCreaseColumnChooserMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneCreaseToolbarsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneCreaseFindToggleOnOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneCreaseSelectionToggleOnOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneCreaseToolsToggleOnOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.mToolStripContainer.ContentPanel.SuspendLayout();
            this.mToolStripContainer.SuspendLayout();
            this.mMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mMenuStrip
            // 
            this.mMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneCreaseSelectMenu,
            this.mSceneCreaseDisplayMenu,
            this.mSceneCreaseToolsMenuItem,
            this.mSceneCreaseCustomizeMenu});
            this.mMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mMenuStrip.Name = "mMenuStrip";
            this.mMenuStrip.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.mMenuStrip.Size = new System.Drawing.Size(857, 24);
            this.mMenuStrip.TabIndex = 0;
            this.mMenuStrip.Text = "mMenuStrip";
            //custom color support
            this.mMenuStrip.ForeColor = CuiUpdater.GetInstance().GetMaxTextColor();
            this.mMenuStrip.BackColor = CuiUpdater.GetInstance().GetControlColor();
            // 
            // mSceneCreaseSelectMenu
            // 
            this.mSceneCreaseSelectMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneCreaseSelectAllMenuItem,
            this.mSceneCreaseSelectAllCreasesMenuItem,
            this.mSceneCreaseSelectNoneMenuItem,
            this.mSceneCreaseSelectInvertMenuItem,
            this.mToolStripSeparator1,
            this.mSceneCreaseFindCaseSensitiveMenuItem,
            this.mSceneCreaseFindUsingWildcardsMenuItem,
            this.mSceneCreaseFindUsingRegularExpressionsMenuItem});
            this.mSceneCreaseSelectMenu.Name = "mSceneCreaseSelectMenu";
            this.mSceneCreaseSelectMenu.Size = new System.Drawing.Size(166, 20);
            this.mSceneCreaseSelectMenu.Text = "mSceneCreaseSelectMenu";
            // 
            // mSceneCreaseSelectAllMenuItem
            // 
            this.mSceneCreaseSelectAllMenuItem.Name = "mSceneCreaseSelectAllMenuItem";
            this.mSceneCreaseSelectAllMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneCreaseSelectAllMenuItem.Text = "mSceneCreaseSelectAllMenuItem";
            // 
            // mSceneCreaseSelectAllCreasesMenuItem
            // 
            this.mSceneCreaseSelectAllCreasesMenuItem.Name = "mSceneCreaseSelectAllCreasesMenuItem";
            this.mSceneCreaseSelectAllCreasesMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneCreaseSelectAllCreasesMenuItem.Text = "mSceneCreaseSelectAllCreasesMenuItem";
            // 
            // mSceneCreaseSelectNoneMenuItem
            // 
            this.mSceneCreaseSelectNoneMenuItem.Name = "mSceneCreaseSelectNoneMenuItem";
            this.mSceneCreaseSelectNoneMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneCreaseSelectNoneMenuItem.Text = "mSceneCreaseSelectNoneMenuItem";
            // 
            // mSceneCreaseSelectInvertMenuItem
            // 
            this.mSceneCreaseSelectInvertMenuItem.Name = "mSceneCreaseSelectInvertMenuItem";
            this.mSceneCreaseSelectInvertMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneCreaseSelectInvertMenuItem.Text = "mSceneCreaseSelectInvertMenuItem";
            // 
            // mToolStripSeparator1
            // 
            this.mToolStripSeparator1.Name = "mToolStripSeparator1";
            this.mToolStripSeparator1.Size = new System.Drawing.Size(364, 6);
            // 
            // mSceneCreaseFindCaseSensitiveMenuItem
            // 
            this.mSceneCreaseFindCaseSensitiveMenuItem.CheckOnClick = true;
            this.mSceneCreaseFindCaseSensitiveMenuItem.Name = "mSceneCreaseFindCaseSensitiveMenuItem";
            this.mSceneCreaseFindCaseSensitiveMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneCreaseFindCaseSensitiveMenuItem.Text = "mSceneCreaseFindCaseSensitiveMenuItem";
            // 
            // mSceneCreaseFindUsingWildcardsMenuItem
            // 
            this.mSceneCreaseFindUsingWildcardsMenuItem.Checked = true;
            this.mSceneCreaseFindUsingWildcardsMenuItem.CheckOnClick = true;
            this.mSceneCreaseFindUsingWildcardsMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mSceneCreaseFindUsingWildcardsMenuItem.Name = "mSceneCreaseFindUsingWildcardsMenuItem";
            this.mSceneCreaseFindUsingWildcardsMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneCreaseFindUsingWildcardsMenuItem.Text = "mSceneCreaseFindUsingWildcardsMenuItem";
            // 
            // mSceneCreaseFindUsingRegularExpressionsMenuItem
            // 
            this.mSceneCreaseFindUsingRegularExpressionsMenuItem.CheckOnClick = true;
            this.mSceneCreaseFindUsingRegularExpressionsMenuItem.Name = "mSceneCreaseFindUsingRegularExpressionsMenuItem";
            this.mSceneCreaseFindUsingRegularExpressionsMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneCreaseFindUsingRegularExpressionsMenuItem.Text = "mSceneCreaseFindUsingRegularExpressionsMenuItem";
            // 
            // mSceneCreaseDisplayMenu
            // 
            this.mSceneCreaseDisplayMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneCreaseDisplayVertexCreasesMenuItem,
            this.mSceneCreaseDisplayEdgeCreasesMenuItem,
            this.mSceneCreaseDisplayObjectsMenuItem,
            this.mToolStripSeparator2,
            this.mSceneCreaseSortByCreaseMenuItem,
            this.mSceneCreaseSortByObjectMenuItem,
            this.mToolStripSeparator3,
            this.mSceneCreaseExpandAllMenuItem,
            this.mSceneCreaseExpandSelectedMenuItem,
            this.mSceneCreaseExpandObjectsMenuItem,
            this.mSceneCreaseCollapseAllMenuItem,
            this.mSceneCreaseCollapseSelectedMenuItem,
            this.mSceneCreaseCollapseObjectsMenuItem});
            this.mSceneCreaseDisplayMenu.Name = "mSceneCreaseDisplayMenu";
            this.mSceneCreaseDisplayMenu.Size = new System.Drawing.Size(178, 20);
            this.mSceneCreaseDisplayMenu.Text = "mSceneCreaseDisplayMenu";
            // 
            // mSceneCreaseDisplayVertexCreasesMenuItem
            // 
            this.mSceneCreaseDisplayVertexCreasesMenuItem.Name = "mSceneCreaseDisplayVertexCreasesMenuItem";
            this.mSceneCreaseDisplayVertexCreasesMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneCreaseDisplayVertexCreasesMenuItem.Text = "mSceneCreaseDisplayVertexCreasesMenuItem";
            // 
            // mSceneCreaseDisplayEdgeCreasesMenuItem
            // 
            this.mSceneCreaseDisplayEdgeCreasesMenuItem.Name = "mSceneCreaseDisplayEdgeCreasesMenuItem";
            this.mSceneCreaseDisplayEdgeCreasesMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneCreaseDisplayEdgeCreasesMenuItem.Text = "mSceneCreaseDisplayEdgeCreasesMenuItem";
            // 
            // mSceneCreaseDisplayObjectsMenuItem
            // 
            this.mSceneCreaseDisplayObjectsMenuItem.Name = "mSceneCreaseDisplayObjectsMenuItem";
            this.mSceneCreaseDisplayObjectsMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneCreaseDisplayObjectsMenuItem.Text = "mSceneCreaseDisplayObjectsMenuItem";
            // 
            // mToolStripSeparator2
            // 
            this.mToolStripSeparator2.Name = "mToolStripSeparator2";
            this.mToolStripSeparator2.Size = new System.Drawing.Size(346, 6);
            // 
            // mSceneCreaseSortByCreaseMenuItem
            // 
            this.mSceneCreaseSortByCreaseMenuItem.Name = "mSceneCreaseSortByCreaseMenuItem";
            this.mSceneCreaseSortByCreaseMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneCreaseSortByCreaseMenuItem.Text = "mSceneCreaseSortByCreaseMenuItem";
            // 
            // mSceneCreaseSortByObjectMenuItem
            // 
            this.mSceneCreaseSortByObjectMenuItem.Name = "mSceneCreaseSortByObjectMenuItem";
            this.mSceneCreaseSortByObjectMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneCreaseSortByObjectMenuItem.Text = "mSceneCreaseSortByObjectMenuItem";
            // 
            // mToolStripSeparator3
            // 
            this.mToolStripSeparator3.Name = "mToolStripSeparator3";
            this.mToolStripSeparator3.Size = new System.Drawing.Size(346, 6);
            // 
            // mSceneCreaseExpandAllMenuItem
            // 
            this.mSceneCreaseExpandAllMenuItem.Name = "mSceneCreaseExpandAllMenuItem";
            this.mSceneCreaseExpandAllMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneCreaseExpandAllMenuItem.Text = "mSceneCreaseExpandAllMenuItem";
            // 
            // mSceneCreaseExpandSelectedMenuItem
            // 
            this.mSceneCreaseExpandSelectedMenuItem.Name = "mSceneCreaseExpandSelectedMenuItem";
            this.mSceneCreaseExpandSelectedMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneCreaseExpandSelectedMenuItem.Text = "mSceneCreaseExpandSelectedMenuItem";
            // 
            // mSceneCreaseExpandObjectsMenuItem
            // 
            this.mSceneCreaseExpandObjectsMenuItem.Name = "mSceneCreaseExpandObjectsMenuItem";
            this.mSceneCreaseExpandObjectsMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneCreaseExpandObjectsMenuItem.Text = "mSceneCreaseExpandObjectsMenuItem";
            // 
            // mSceneCreaseCollapseAllMenuItem
            // 
            this.mSceneCreaseCollapseAllMenuItem.Name = "mSceneCreaseCollapseAllMenuItem";
            this.mSceneCreaseCollapseAllMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneCreaseCollapseAllMenuItem.Text = "mSceneCreaseCollapseAllMenuItem";
            // 
            // mSceneCreaseCollapseSelectedMenuItem
            // 
            this.mSceneCreaseCollapseSelectedMenuItem.Name = "mSceneCreaseCollapseSelectedMenuItem";
            this.mSceneCreaseCollapseSelectedMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneCreaseCollapseSelectedMenuItem.Text = "mSceneCreaseCollapseSelectedMenuItem";
            // 
            // mSceneCreaseCollapseObjectsMenuItem
            // 
            this.mSceneCreaseCollapseObjectsMenuItem.Name = "mSceneCreaseCollapseObjectsMenuItem";
            this.mSceneCreaseCollapseObjectsMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneCreaseCollapseObjectsMenuItem.Text = "mSceneCreaseCollapseObjectsMenuItem";
            // 
            // mSceneCreaseToolsMenuItem
            // 
            this.mSceneCreaseToolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneCreaseSelectInSceneMenuItem,
            this.mSceneCreaseSelectByCreaseMenuItem,
            this.mToolStripSeparator4,
            this.mSceneCreaseLockEditingMenuItem});
            this.mSceneCreaseToolsMenuItem.Name = "mSceneCreaseToolsMenuItem";
            this.mSceneCreaseToolsMenuItem.Size = new System.Drawing.Size(188, 20);
            this.mSceneCreaseToolsMenuItem.Text = "mSceneCreaseToolsMenuItem";
            // 
            // mSceneCreaseSelectInSceneMenuItem
            // 
            this.mSceneCreaseSelectInSceneMenuItem.Name = "mSceneCreaseSelectInSceneMenuItem";
            this.mSceneCreaseSelectInSceneMenuItem.Size = new System.Drawing.Size(330, 22);
            this.mSceneCreaseSelectInSceneMenuItem.Text = "mSceneCreaseSelectInSceneMenuItem";
            // 
            // mSceneCreaseSelectByCreaseMenuItem
            // 
            this.mSceneCreaseSelectByCreaseMenuItem.Name = "mSceneCreaseSelectByCreaseMenuItem";
            this.mSceneCreaseSelectByCreaseMenuItem.Size = new System.Drawing.Size(330, 22);
            this.mSceneCreaseSelectByCreaseMenuItem.Text = "mSceneCreaseSelectByCreaseMenuItem";
            // 
            // mToolStripSeparator4
            // 
            this.mToolStripSeparator4.Name = "mToolStripSeparator4";
            this.mToolStripSeparator4.Size = new System.Drawing.Size(327, 6);
            // 
            // mSceneCreaseLockEditingMenuItem
            // 
            this.mSceneCreaseLockEditingMenuItem.Name = "mSceneCreaseLockEditingMenuItem";
            this.mSceneCreaseLockEditingMenuItem.Size = new System.Drawing.Size(330, 22);
            this.mSceneCreaseLockEditingMenuItem.Text = "mSceneCreaseLockEditingMenuItem";
            // 
            // mSceneCreaseCustomizeMenu
            // 
            this.mSceneCreaseCustomizeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneCreaseColumnChooserMenuItem,
            this.mSceneCreaseToolbarsMenuItem});
            this.mSceneCreaseCustomizeMenu.Name = "mSceneCreaseCustomizeMenu";
            this.mSceneCreaseCustomizeMenu.Size = new System.Drawing.Size(191, 20);
            this.mSceneCreaseCustomizeMenu.Text = "mSceneCreaseCustomizeMenu";
            // 
            // mSceneCreaseColumnChooserMenuItem
            // 
            this.mSceneCreaseColumnChooserMenuItem.Name = "mSceneCreaseColumnChooserMenuItem";
            this.mSceneCreaseColumnChooserMenuItem.Size = new System.Drawing.Size(301, 22);
            this.mSceneCreaseColumnChooserMenuItem.Text = "mSceneCreaseColumnChooserMenuItem";
            // 
            // mSceneCreaseToolbarsMenuItem
            // 
            this.mSceneCreaseToolbarsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneCreaseFindToggleOnOffMenuItem,
            this.mSceneCreaseSelectionToggleOnOffMenuItem,
            this.mSceneCreaseToolsToggleOnOffMenuItem});
            this.mSceneCreaseToolbarsMenuItem.Name = "mSceneCreaseToolbarsMenuItem";
            this.mSceneCreaseToolbarsMenuItem.Size = new System.Drawing.Size(301, 22);
            this.mSceneCreaseToolbarsMenuItem.Text = "mSceneCreaseToolbarsMenuItem";
            // 
            // mSceneCreaseFindToggleOnOffMenuItem
            // 
            this.mSceneCreaseFindToggleOnOffMenuItem.Checked = true;
            this.mSceneCreaseFindToggleOnOffMenuItem.CheckOnClick = true;
            this.mSceneCreaseFindToggleOnOffMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mSceneCreaseFindToggleOnOffMenuItem.Name = "mSceneCreaseFindToggleOnOffMenuItem";
            this.mSceneCreaseFindToggleOnOffMenuItem.Size = new System.Drawing.Size(332, 22);
            this.mSceneCreaseFindToggleOnOffMenuItem.Text = "mSceneCreaseFindToggleOnOffMenuItem";
            // 
            // mSceneCreaseSelectionToggleOnOffMenuItem
            // 
            this.mSceneCreaseSelectionToggleOnOffMenuItem.Checked = true;
            this.mSceneCreaseSelectionToggleOnOffMenuItem.CheckOnClick = true;
            this.mSceneCreaseSelectionToggleOnOffMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mSceneCreaseSelectionToggleOnOffMenuItem.Name = "mSceneCreaseSelectionToggleOnOffMenuItem";
            this.mSceneCreaseSelectionToggleOnOffMenuItem.Size = new System.Drawing.Size(332, 22);
            this.mSceneCreaseSelectionToggleOnOffMenuItem.Text = "mSceneCreaseSelectionToggleOnOffMenuItem";
            // 
            // mSceneCreaseToolsToggleOnOffMenuItem
            // 
            this.mSceneCreaseToolsToggleOnOffMenuItem.Checked = true;
            this.mSceneCreaseToolsToggleOnOffMenuItem.CheckOnClick = true;
            this.mSceneCreaseToolsToggleOnOffMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mSceneCreaseToolsToggleOnOffMenuItem.Name = "mSceneCreaseToolsToggleOnOffMenuItem";
            this.mSceneCreaseToolsToggleOnOffMenuItem.Size = new System.Drawing.Size(332, 22);
            this.mSceneCreaseToolsToggleOnOffMenuItem.Text = "mSceneCreaseToolsToggleOnOffMenuItem";
            // 
            // mToolStripContainer
            // 
            this.mToolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(2);
            this.mToolStripContainer.ContentPanel.Size = new System.Drawing.Size(857, 466);
            this.mToolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mToolStripContainer.Location = new System.Drawing.Point(0, 24);
            this.mToolStripContainer.Margin = new System.Windows.Forms.Padding(2);
            this.mToolStripContainer.Name = "mToolStripContainer";
            this.mToolStripContainer.Size = new System.Drawing.Size(857, 491);
            this.mToolStripContainer.TabIndex = 1;
            this.mToolStripContainer.Text = "mToolStripContainer";
            // 
            // CreaseExplorerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 515);
            this.Controls.Add(this.mToolStripContainer);
            this.Controls.Add(this.mMenuStrip);
            this.MainMenuStrip = this.mMenuStrip;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.KeyPreview = true;
            this.Name = "CreaseExplorerDialog";
            this.Text = "CreaseExplorerDialog";
            this.mMenuStrip.ResumeLayout(false);
            this.mMenuStrip.PerformLayout();
            this.mToolStripContainer.ContentPanel.ResumeLayout(false);
            this.mToolStripContainer.ResumeLayout(false);
            this.mToolStripContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

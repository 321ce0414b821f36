/*
 * Hosts a scene crease explorer in a dockable form, with a menu bar whose items run shared
 * commands against that explorer. The constructor first builds the controls in
 * InitializeComponent, then InitializeComponentLocal sets the localized texts, binds the commands
 * and creates the explorer from a crease data facade. Assigning ExplorerControl is the single
 * point where an explorer is attached or detached. Attaching it docks the explorer, points the
 * command table at it, hooks its toolbar visibility events and rebuilds its context menu. Saving
 * and loading nest the explorer's own state as a named child inside the form's state, so both
 * sides must use the same child name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static CSharpUtilities.UserInterfaceUtilities;
using CSharpUtilities;
using ExplorerFramework;
using MaxCreaseBindings;
using ManagedServices;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// A form that owns one SceneCreaseExplorerControl and keeps its menu items, toolbar checkmarks
    /// and saved layout in step with that control.
    /// </summary>
    public class CreaseExplorerDialog : ExplorerContainer
    {

		/// <summary>
		/// SaveState stores the explorer's state under this child name and LoadState looks it up by
		/// the same name, so changing it makes older saved layouts fail to load the explorer part.
		/// </summary>
		internal static string SceneCreaseExplorerStateName = "SceneCreaseExplorer";

        /// <summary>
        /// Backing field for ExplorerControl; it is set only through that property's setter, so it
        /// is never anything other than a SceneCreaseExplorerControl or null.
        /// </summary>
        private SceneCreaseExplorerControl mSceneCreaseExplorer;
        private System.ComponentModel.IContainer components;
        private ExplorerMenuStrip mMenuStrip;
        private System.Windows.Forms.ToolStripContainer mToolStripContainer;
		private System.Windows.Forms.ToolStripMenuItem mSceneCreaseCustomizeMenu;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseToolbarsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseSelectMenu;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseDisplayMenu;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseSelectAllMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseSelectAllCreasesMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseSelectNoneMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseSelectInvertMenuItem;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseFindCaseSensitiveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseFindUsingWildcardsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseFindUsingRegularExpressionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseToolsMenuItem;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator2;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseExpandAllMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseExpandSelectedMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseExpandObjectsMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseCollapseAllMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseCollapseSelectedMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseCollapseObjectsMenuItem;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator3;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseLockEditingMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseColumnChooserMenuItem;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator4;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseSelectByCreaseMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseSelectInSceneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseFindToggleOnOffMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseSelectionToggleOnOffMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneCreaseToolsToggleOnOffMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseDisplayVertexCreasesMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseDisplayEdgeCreasesMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseDisplayObjectsMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseSortByObjectMenuItem;
        private MaxCustomControls.CommandSystem.CommandMenuItem mSceneCreaseSortByCreaseMenuItem;
        /// <summary>
        /// One command table serves the menu bar and the context menu; its Explorer is bound on
        /// attach and cleared on detach, so its commands always target the currently attached
        /// explorer.
        /// </summary>
        private SceneCreaseExplorerCommandTable mSceneCreaseCommandTable = new SceneCreaseExplorerCommandTable();
        /// <summary>
        /// The name given here is passed on to the SceneCreaseExplorerControl created in
        /// InitializeComponentLocal.
        /// </summary>
        public CreaseExplorerDialog() :
            this("Crease Explorer")
        {
        }

        public CreaseExplorerDialog(string name)
        {
            // InitializeComponent must run first because InitializeComponentLocal dereferences
            // every menu item it creates.
            this.InitializeComponent();
            this.InitializeComponentLocal(name);
        }

        /// <summary>
        /// Adds an extra item to the Customize menu only once; adding the same item a second time
        /// is a no-op, as is calling this while the Customize menu is null.
        /// </summary>
        public virtual void AppendCustomizeMenuItem(ToolStripMenuItem menuItem)
        {
            if (this.mSceneCreaseCustomizeMenu != null && !this.mSceneCreaseCustomizeMenu.DropDownItems.Contains(menuItem))
            {
                this.mSceneCreaseCustomizeMenu.DropDownItems.Add(menuItem);
            }
        }

        // Contains all the calls for initialization. This function call is required to initialize all objects that are not instanced within the InitializeComponent() method
        private void InitializeComponentLocal(string name)
        {
            // Initialize all localizable strings
            this.Text = MaxCustomControlResources.CreaseExplorerDialogTitleBase;

            // Setup the menu items
            this.mSceneCreaseSelectMenu.Text = MaxCustomControlResources.SelectMenuItem;
            // The Select menu items receive commands from the command table here, while their
            // display strings assigned in InitializeComponent are only design-time names.
            this.mSceneCreaseSelectAllMenuItem.Command = mSceneCreaseCommandTable.SelectAllCommand;
            this.mSceneCreaseSelectAllCreasesMenuItem.Command = mSceneCreaseCommandTable.SelectAllCreasesCommand;
            this.mSceneCreaseSelectNoneMenuItem.Command = mSceneCreaseCommandTable.SelectNoneCommand;
            this.mSceneCreaseSelectInvertMenuItem.Command = mSceneCreaseCommandTable.SelectInvertCommand;
            this.mSceneCreaseFindCaseSensitiveMenuItem.Text = MaxCustomControlResources.FindCaseSensitiveText;
            // Case sensitivity reacts to CheckedChanged, whereas the wildcard and regex items
            // below react to Click; wildcards starts checked and regex unchecked, as set in
            // InitializeComponent.
            this.mSceneCreaseFindCaseSensitiveMenuItem.CheckedChanged += new EventHandler(this.HandleFindCaseSensitiveCheckedChanged);
            this.mSceneCreaseFindUsingRegularExpressionsMenuItem.Text = MaxCustomControlResources.FindUsingRegexText;
            this.mSceneCreaseFindUsingRegularExpressionsMenuItem.Click += new EventHandler(this.HandleFindUsingRegularExpressionsClicked);
            this.mSceneCreaseFindUsingWildcardsMenuItem.Text = MaxCustomControlResources.FindUsingWildcardsText;
            this.mSceneCreaseFindUsingWildcardsMenuItem.Click += new EventHandler(this.HandleFindUsingWildcardsClicked);
            // The find style checks show the find handler's style, as in the Boolean Explorer.
            this.mSceneCreaseSelectMenu.DropDownOpening += (sender, e) => UpdateFindStyleOptionMenuItems(this.mSceneCreaseFindUsingRegularExpressionsMenuItem, this.mSceneCreaseFindUsingWildcardsMenuItem);

            // The vertex and edge display items are bound later because their commands are owned
            // by the explorer instance rather than by the command table.
            this.mSceneCreaseDisplayMenu.Text = MaxCustomControlResources.DisplayMenuItem;
            // mSceneCreaseDisplayVertexCreasesMenuItem is set after the explorer control is initialized
            // mSceneCreaseDisplayEdgeCreasesMenuItem  is set after the explorer control is initialized
            this.mSceneCreaseDisplayObjectsMenuItem.Command = mSceneCreaseCommandTable.ToggleDisplayObjectsCommand;
            this.mSceneCreaseSortByCreaseMenuItem.Command = mSceneCreaseCommandTable.SortByCreaseCommand;
            this.mSceneCreaseSortByObjectMenuItem.Command = mSceneCreaseCommandTable.SortByObjectCommand;
            this.mSceneCreaseExpandAllMenuItem.Command = mSceneCreaseCommandTable.ExpandAllCommand;
            this.mSceneCreaseExpandSelectedMenuItem.Command = mSceneCreaseCommandTable.ExpandSelectedCommand;
            this.mSceneCreaseExpandObjectsMenuItem.Command = mSceneCreaseCommandTable.ExpandObjectsNodeCommand;
            this.mSceneCreaseCollapseAllMenuItem.Command = mSceneCreaseCommandTable.CollapseAllCommand;
            this.mSceneCreaseCollapseSelectedMenuItem.Command = mSceneCreaseCommandTable.CollapseSelectedCommand;
            this.mSceneCreaseCollapseObjectsMenuItem.Command = mSceneCreaseCommandTable.CollapseObjectsNodeCommand;

            // The Tools menu's scene selection commands are the same command objects that
            // ConfigureSceneCreaseExplorerContextMenu adds to the tree list's context menu.
            this.mSceneCreaseToolsMenuItem.Text = MaxCustomControlResources.SceneCreaseExplorerToolsMenuItem;
            this.mSceneCreaseSelectInSceneMenuItem.Command = mSceneCreaseCommandTable.SelectObjectsInSceneCommand;
            this.mSceneCreaseSelectByCreaseMenuItem.Command = mSceneCreaseCommandTable.SelectObjectsByCreaseCommand;
            this.mSceneCreaseLockEditingMenuItem.Command = mSceneCreaseCommandTable.ToggleLockEditingCommand;

            this.mSceneCreaseCustomizeMenu.Text = MaxCustomControlResources.CustomizeToolStripMenuItem;
            this.mSceneCreaseColumnChooserMenuItem.Command = mSceneCreaseCommandTable.LaunchColumnChooserCommand;
            this.mSceneCreaseToolbarsMenuItem.Text = MaxCustomControlResources.ToolbarsToolStripMenuItem;
            this.mSceneCreaseFindToggleOnOffMenuItem.Text = MaxCustomControlResources.ShowFindToolbarToolStripMenuItem;
            // Each toolbar toggle has a reverse link through the Handle...ToolbarVisibleChanged
            // handlers; WinForms raises CheckedChanged only when the value actually changes, so
            // the two directions do not loop.
            this.mSceneCreaseFindToggleOnOffMenuItem.CheckedChanged += new EventHandler(this.HandleShowFindToolbarCheckedChanged);
            this.mSceneCreaseSelectionToggleOnOffMenuItem.Text = MaxCustomControlResources.ShowSelectionToolbarToolStripMenuItem;
            this.mSceneCreaseSelectionToggleOnOffMenuItem.CheckedChanged += new EventHandler(this.HandleShowSelectionToolbarCheckedChanged);
            this.mSceneCreaseToolsToggleOnOffMenuItem.Text = MaxCustomControlResources.ShowToolsToolbarToolStripMenuItem;
            this.mSceneCreaseToolsToggleOnOffMenuItem.CheckedChanged += new EventHandler(this.HandleShowToolsToolbarCheckedChanged);

            this.mMenuStrip.MouseDown += new MouseEventHandler(HandleMenuStripMouseDown);

            // Create the scene creases explorer docking control
            DataFacade sceneCreaseDataFacade = new DataFacade("Scene Crease Data Set", new SceneCreaseTraversal(), SceneCreasePropertyRegistry.GetInstance());
            sceneCreaseDataFacade.IncludeTraversalRoot = false;
            // The setter runs OnSceneCreaseExplorerControlSetup, so this assignment has to come
            // before the TreeList access, LoadState and the RoutedKeyEvent subscription below, all
            // of which dereference the explorer.
            ExplorerControl = new SceneCreaseExplorerControl(name, sceneCreaseDataFacade);
            // Enable the quick column switcher function 
            mSceneCreaseExplorer.TreeList.QuickColumnSwitcherEnabled = true;
            // Load the default state
            LoadState(new DefaultCreaseExplorerCustomizationState());
            // Route the key events to the main application (gets rid of the system beep)
            ExplorerControl.RoutedKeyEvent += new EventHandler<RoutedKeyEventArgs>(RouteKeyEventToApplication);
        }

        /// <summary>
        /// The context menu is cleared first so that repeated calls rebuild it instead of adding
        /// duplicate entries. The resulting order is the two scene selection commands, a separator,
        /// then the vertex and edge filter toggles.
        /// </summary>
        protected virtual void ConfigureSceneCreaseExplorerContextMenu()
        {
            // Clear the current list of menu items
            this.ExplorerControl.TreeListContextMenuStrip.Items.Clear();
            // Add the scene selection commands
            this.ExplorerControl.AddContextMenuCommand(mSceneCreaseCommandTable.SelectObjectsInSceneCommand);
            this.ExplorerControl.AddContextMenuCommand(mSceneCreaseCommandTable.SelectObjectsByCreaseCommand);
            this.ExplorerControl.AddContextMenuSeparator();
            // Get the scene crease explorer
            SceneCreaseExplorerControl sceneCreaseExplorer = this.ExplorerControl as SceneCreaseExplorerControl;
            // The setter only accepts a SceneCreaseExplorerControl, so this cast succeeds whenever
            // an explorer is attached; the check only guards the filter commands.
            if (sceneCreaseExplorer != null)
            {
                // Vertex Filtering
                this.ExplorerControl.AddContextMenuCommand(sceneCreaseExplorer.ToggleFilterVertexCreasesCommand);
                // Edge filtering
                this.ExplorerControl.AddContextMenuCommand(sceneCreaseExplorer.ToggleFilterEdgeCreasesCommand);
            }
            // The filters button stays disabled because filtering is offered through the filter
            // commands added above and through the Display menu.
            this.ExplorerControl.HideFiltersButton.Enabled = false;
        }

        /// <summary>
        /// Replaces the attached explorer: the old one is detached first, then the new one is
        /// attached.
        /// </summary>
        public override ExplorerControl ExplorerControl {
            get {
                return mSceneCreaseExplorer;
            }
            set {
                // A null value also fails the "as" cast, so null is rejected with
                // ArgumentException, and the null check further down always passes.
                SceneCreaseExplorerControl sceneCreaseExplorer = value as SceneCreaseExplorerControl;
                if (sceneCreaseExplorer == null) {
                    throw new ArgumentException();
                }

                // Detaching the previous explorer drops its event handlers and command bindings so
                // the old control no longer drives the menu checkmarks or the commands.
                if(mSceneCreaseExplorer != null) {
                    OnSceneCreaseExplorerControlRemoved();
                }

                mSceneCreaseExplorer = sceneCreaseExplorer;

                if(mSceneCreaseExplorer != null) {
                    OnSceneCreaseExplorerControlSetup();
                }
            }
        }
        
        private void OnSceneCreaseExplorerControlRemoved()
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method, matching the ones added in OnSceneCreaseExplorerControlSetup.
            this.mSceneCreaseExplorer.FindToolBar.VisibleChanged -= new EventHandler(this.HandleSceneCreaseFindToolbarVisibleChanged);
            this.mSceneCreaseExplorer.SelectionToolBar.VisibleChanged -= new EventHandler(this.HandleSceneCreaseSelectionToolbarVisibleChanged);
            this.mSceneCreaseExplorer.ToolsToolBar.VisibleChanged -= new EventHandler(this.HandleSceneCreaseToolsToolbarVisibleChanged);
            this.mToolStripContainer.ContentPanel.Controls.Remove(this.mSceneCreaseExplorer);

            // Unbinding the table and the two display items stops the commands from acting on an
            // explorer that has been detached.
            mSceneCreaseCommandTable.Explorer = null;
            mSceneCreaseDisplayVertexCreasesMenuItem.Command = null;
            mSceneCreaseDisplayEdgeCreasesMenuItem.Command = null;
        }

        private void OnSceneCreaseExplorerControlSetup()
        {
            // The explorer fills the container's content panel, and the container itself sits
            // below the menu strip.
            this.mSceneCreaseExplorer.Dock = DockStyle.Fill;
            this.mToolStripContainer.ContentPanel.Controls.Add(this.mSceneCreaseExplorer);

            this.mSceneCreaseExplorer.FindToolBar.VisibleChanged += new EventHandler(this.HandleSceneCreaseFindToolbarVisibleChanged);
            this.mSceneCreaseExplorer.SelectionToolBar.VisibleChanged += new EventHandler(this.HandleSceneCreaseSelectionToolbarVisibleChanged);
            this.mSceneCreaseExplorer.ToolsToolBar.VisibleChanged += new EventHandler(this.HandleSceneCreaseToolsToolbarVisibleChanged);

            // Drag and drop is switched on for every explorer attached here, whatever its previous
            // setting was.
            mSceneCreaseExplorer.DragAndDropEnabled = true;

            // Bind the scene creases command table to the scene creases explorer
            mSceneCreaseCommandTable.Explorer = this.ExplorerControl;

            // Bind the menu items
            SceneCreaseExplorerControl sceneCreaseExplorer = this.ExplorerControl as SceneCreaseExplorerControl;
            if (sceneCreaseExplorer != null)
            {
                mSceneCreaseDisplayVertexCreasesMenuItem.Command = sceneCreaseExplorer.ToggleFilterVertexCreasesCommand;
                mSceneCreaseDisplayEdgeCreasesMenuItem.Command = sceneCreaseExplorer.ToggleFilterEdgeCreasesCommand;
            }

            // The context menu is rebuilt last because it uses the explorer's filter commands and
            // the command table, which have only just been bound above.
            ConfigureSceneCreaseExplorerContextMenu();
        }
        
		/// <summary>
		/// Returns null if the base state is not a CreaseExplorerCustomizationState or if the
		/// explorer returns no state; otherwise it returns the form state with the explorer's state
		/// attached as a named child.
		/// </summary>
		public override ICustomizationState SaveState()
        {
            CreaseExplorerCustomizationState customizationState = base.SaveState() as CreaseExplorerCustomizationState;
            if (customizationState == null)
            {
                return null;
            }
            ICustomizationState sceneCreaseState = this.ExplorerControl.SaveState();
            if (sceneCreaseState == null)
            {
                return null;
            }
            // The scene state's name is just a class name, so we need
            // to give it an instance name.
            sceneCreaseState.StateName = SceneCreaseExplorerStateName;
            // The child is named SceneCreaseExplorerStateName so that LoadState can find it again
            // with GetChildByName.
            customizationState.AddChild(sceneCreaseState);
            return customizationState;
        }

        /// <summary>
        /// Returns true only when null checks, the base load, the type check and the explorer's
        /// child load all succeed. The base state is applied before the child lookup, so a false
        /// return can leave the form layout already changed.
        /// </summary>
        public override bool LoadState(ICustomizationState stateToLoad)
        {
            if (stateToLoad == null)
            {
                return false;
            }
            if (!base.LoadState(stateToLoad))
            {
                return false;
            }
            CreaseExplorerCustomizationState customizationState = stateToLoad as CreaseExplorerCustomizationState;
            if (customizationState == null)
            {
                return false;
            }
            // A saved state without a child named SceneCreaseExplorerStateName gets whatever
            // GetChildByName returns for a missing name, and the result depends on how the
            // explorer's LoadState handles that value.
            if (!this.ExplorerControl.LoadState(customizationState.GetChildByName(SceneCreaseExplorerStateName)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Supplies the concrete state type that SaveState expects; if another type came back from
        /// the base, SaveState would return null.
        /// </summary>
        protected override FormCustomizationState CreateState()
        {
            return new CreaseExplorerCustomizationState();
        }

        /// <summary>
        /// Keeps the Find toolbar menu check equal to the toolbar's real visibility, including when
        /// the toolbar is hidden by means other than this menu.
        /// </summary>
        private void HandleSceneCreaseFindToolbarVisibleChanged(object sender, System.EventArgs e)
        {
            this.mSceneCreaseFindToggleOnOffMenuItem.Checked = this.ExplorerControl.FindToolBar.Visible;
        }

        /// <summary>
        /// Same synchronisation for the Selection toolbar.
        /// </summary>
        private void HandleSceneCreaseSelectionToolbarVisibleChanged(object sender, System.EventArgs e)
        {
            this.mSceneCreaseSelectionToggleOnOffMenuItem.Checked = this.ExplorerControl.SelectionToolBar.Visible;
        }

        /// <summary>
        /// Same synchronisation for the Tools toolbar.
        /// </summary>
        private void HandleSceneCreaseToolsToolbarVisibleChanged(object sender, System.EventArgs e)
        {
            this.mSceneCreaseToolsToggleOnOffMenuItem.Checked = this.ExplorerControl.ToolsToolBar.Visible;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the controls added to this form are
            // released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the menu strip, the drop-down items and the tool strip container with layout
        /// suspended, then resumes layout. Item texts here are only design names and are replaced
        /// by resource strings in InitializeComponentLocal. KeyPreview lets the form see key events
        /// before its child controls do.
        /// </summary>
        private void InitializeComponent()
        {
            this.mMenuStrip = new ExplorerMenuStrip();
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
    }
}

/*
 * Hosts a scene Boolean explorer control inside a docked tool-strip container and connects a menu
 * bar, the Delete key and drag-and-drop to it. The constructor runs the designer layout, binds
 * menu items to commands from one shared command table, builds the data facade and then assigns
 * the explorer control. Assigning the control attaches toolbar, drag and context-menu handlers and
 * points the command table at that control. The drag handler must be set before the control is
 * assigned, because the setter only wires drag events when a handler already exists. Saved layout
 * stores the control's own state as a named child of the dialog's state, and loading reads it back
 * by that same name.
 */
using ExplorerFramework;

using MaxBooleanBindings;

using MaxCustomControls.BaseBooleanControls;
using MaxCustomControls.CommandSystem;

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MaxCustomControls.BooleanExplorerControls;

public class BooleanExplorerDialog : ExplorerContainer
{
    /// <summary>
    /// Backing store for ExplorerControl; it only ever holds a SceneBooleanExplorerControl, because
    /// the setter rejects any other type.
    /// </summary>
    private RichBooleanExplorerControl mSceneBooleanExplorer;
    /// <summary>
    /// One command table is shared by the menu items, the context menu and the Delete key, so they
    /// all act on whichever control is currently assigned as its Explorer.
    /// </summary>
    private readonly SceneBooleanExplorerCommandTable mSceneBooleanCommandTable = new();

    /// <summary>
    /// Kept as its concrete type, not only through DragAndDropCommandHandler, because the TreeList
    /// drag-enter, before-drag, query-continue and drag-image events are hooked to methods that
    /// only this type exposes.
    /// </summary>
    private readonly DragDropBooleanCommandEventHandler mDragDropBooleanCommandEventHandler = new();

    /// <summary>
    /// The same command instance goes to the drag handler and to DragAndDropNodeCommand, so a drop
    /// onto a node inserts operands through it.
    /// </summary>
    private readonly NodeCommand mInsertOperandsCommand = InsertOperandsCommand.Create();

    /// <summary>
    /// Indicates the name of the state used to save and load the scene boolean explorer state.
    /// </summary>
    internal static string SceneBooleanExplorerStateName = "SceneBooleanExplorer";

    /// <summary>
    /// Uses a fixed default name, which is passed on to the explorer control when it is created.
    /// </summary>
    public BooleanExplorerDialog()
        : this("Boolean Explorer")
    {

    }

    public BooleanExplorerDialog(string name)
    {
        InitializeComponent();
        InitializeComponentLocal(name);
        // InitializeComponent sets KeyPreview, so this handler sees key presses before the focused
        // child control does.
        KeyDown += BooleanExplorerDialog_KeyDown;
    }

    private void BooleanExplorerDialog_KeyDown(object sender, KeyEventArgs e)
    {
        // Delete removes the selected operands through the command table. Marking the event
        // handled stops the key from being passed on to the focused control.
        if (e.KeyCode == Keys.Delete)
        {
            mSceneBooleanCommandTable.RemoveSelectedOperandsCommand.Execute();
            e.Handled = true;
        }
    }

    public virtual void AppendCustomizeMenuItem(ToolStripMenuItem menuItem)
    {
        // Adds a caller's item to the Customize menu. The Contains check makes a repeated call
        // with the same item do nothing instead of adding it twice.
        if (mSceneBooleanCustomizeMenu != null && !mSceneBooleanCustomizeMenu.DropDownItems.Contains(menuItem))
        {
            mSceneBooleanCustomizeMenu.DropDownItems.Add(menuItem);
        }
    }

    private void InitializeComponentLocal(string name)
    {
        // Placeholder texts set by the designer are replaced with resource strings; items bound to
        // a Command get no text here.
        Text = MaxCustomControlResources.BooleanExplorerDialogTitleBase;

        mSceneBooleanSelectMenu.Text = MaxCustomControlResources.SelectMenuItem;
        mSceneBooleanDisplayMenu.Text = MaxCustomControlResources.DisplayMenuItem;
        mSceneBooleanToolsMenuItem.Text = MaxCustomControlResources.SceneBooleanExplorerToolsMenuItem;
        mSceneBooleanCustomizeMenu.Text = MaxCustomControlResources.CustomizeToolStripMenuItem;
        mSceneBooleanToolbarsMenuItem.Text = MaxCustomControlResources.ToolbarsToolStripMenuItem;

        // Select, display and tools items run commands from the shared table, so they act on the
        // explorer that is assigned later in this method.
        mSceneBooleanSelectAllMenuItem.Command = mSceneBooleanCommandTable.SelectAllCommand;
        mSceneBooleanSelectNoneMenuItem.Command = mSceneBooleanCommandTable.SelectNoneCommand;
        mSceneBooleanSelectInvertMenuItem.Command = mSceneBooleanCommandTable.SelectInvertCommand;
        mSceneBooleanFindCaseSensitiveMenuItem.Text = MaxCustomControlResources.FindCaseSensitiveText;
        // The find options and toolbar toggles are check items with CheckOnClick set in the
        // designer. Case sensitivity and the toolbar toggles respond to CheckedChanged, while
        // wildcards and regular expressions respond to Click.
        mSceneBooleanFindCaseSensitiveMenuItem.CheckedChanged += new EventHandler(HandleFindCaseSensitiveCheckedChanged);

        mSceneBooleanFindUsingRegularExpressionsMenuItem.Text = MaxCustomControlResources.FindUsingRegexText;
        mSceneBooleanFindUsingRegularExpressionsMenuItem.Click += new EventHandler(HandleFindUsingRegularExpressionsClicked);
        mSceneBooleanFindUsingWildcardsMenuItem.Text = MaxCustomControlResources.FindUsingWildcardsText;
        mSceneBooleanFindUsingWildcardsMenuItem.Click += new EventHandler(HandleFindUsingWildcardsClicked);
        // The two find style checks show the find handler's style whenever the menu opens.
        mSceneBooleanSelectMenu.DropDownOpening += (sender, e) => UpdateFindStyleOptionMenuItems(mSceneBooleanFindUsingRegularExpressionsMenuItem, mSceneBooleanFindUsingWildcardsMenuItem);

        mSceneBooleanDisplayObjectsMenuItem.Command = mSceneBooleanCommandTable.ToggleDisplayObjectsCommand;
        mSceneBooleanSortByNameMenuItem.Command = mSceneBooleanCommandTable.SortByNameCommand;
        mSceneBooleanSortBySceneOrderMenuItem.Command = mSceneBooleanCommandTable.SortBySceneOrderCommand;
        mSceneBooleanExpandAllMenuItem.Command = mSceneBooleanCommandTable.ExpandAllCommand;
        mSceneBooleanExpandSelectedMenuItem.Command = mSceneBooleanCommandTable.ExpandSelectedCommand;
        mSceneBooleanCollapseAllMenuItem.Command = mSceneBooleanCommandTable.CollapseAllCommand;
        mSceneBooleanCollapseSelectedMenuItem.Command = mSceneBooleanCommandTable.CollapseSelectedCommand;

        mSceneBooleanSelectInSceneMenuItem.Command = mSceneBooleanCommandTable.SelectObjectsInSceneCommand;
        mSceneBooleanLockEditingMenuItem.Command = mSceneBooleanCommandTable.ToggleLockEditingCommand;
        mSceneBooleanColumnChooserMenuItem.Command = mSceneBooleanCommandTable.LaunchColumnChooserCommand;

        mSceneBooleanFindToggleOnOffMenuItem.Text = MaxCustomControlResources.ShowFindToolbarToolStripMenuItem;
        mSceneBooleanFindToggleOnOffMenuItem.CheckedChanged += new EventHandler(HandleShowFindToolbarCheckedChanged);
        mSceneBooleanSelectionToggleOnOffMenuItem.Text = MaxCustomControlResources.ShowSelectionToolbarToolStripMenuItem;
        mSceneBooleanSelectionToggleOnOffMenuItem.CheckedChanged += new EventHandler(HandleShowSelectionToolbarCheckedChanged);

        mSceneBooleanToolsToggleOnOffMenuItem.Text = MaxCustomControlResources.ShowToolsToolbarToolStripMenuItem;
        mSceneBooleanToolsToggleOnOffMenuItem.CheckedChanged += new EventHandler(HandleShowToolsToolbarCheckedChanged);

        // The facade walks the scene with SceneBooleanTraversal and reads properties from the
        // shared registry. IncludeTraversalRoot is false, so the traversal root itself is left
        // out.
        DataFacade facade = new DataFacade("Scene Boolean Data Set", new SceneBooleanTraversal(), SceneBooleanPropertyRegistry.GetInstance())
        {
            IncludeTraversalRoot = false
        };

        // This must come before ExplorerControl is assigned, because the setter hooks drop and
        // drag-over events only when DragAndDropCommandHandler is already non-null.
        DragAndDropCommandHandler = mDragDropBooleanCommandEventHandler;
        DragAndDropCommandHandler.NodeCommand = mInsertOperandsCommand;

        // Assigning through the property runs the setter's setup, which docks the control, adds it
        // to the content panel and configures its context menu.
        ExplorerControl = new SceneBooleanExplorerControl(name, facade);

        mSceneBooleanSelectMenu.Text = MaxCustomControlResources.SelectMenuItem;
        mSceneBooleanDisplayMenu.Text = MaxCustomControlResources.DisplayMenuItem;

        // Applies the default customization right after the control exists. The bool result is
        // ignored, so a failed load leaves the layout as built.
        LoadState(new DefaultBooleanExplorerCustomizationState());

        // Key events that the explorer control routes outward are handed to
        // RouteKeyEventToApplication.
        ExplorerControl.RoutedKeyEvent += RouteKeyEventToApplication;
    }

    protected virtual void ConfigureSceneBooleanExplorerContextMenu()
    {
        // Clears whatever context menu the control built, leaving only the select-in-scene
        // command. Derived dialogs can override this method to add more.
        ExplorerControl.TreeListContextMenuStrip.Items.Clear();

        ExplorerControl.AddContextMenuCommand(mSceneBooleanCommandTable.SelectObjectsInSceneCommand);

        ExplorerControl.HideFiltersButton.Enabled = false;
    }

    #region Properties

    /// <summary>
    /// The setter throws ArgumentException for null or for anything that is not a
    /// SceneBooleanExplorerControl. It detaches the previous control's handlers before switching
    /// and ends by setting the drag-and-drop node command.
    /// </summary>
    public override ExplorerControl ExplorerControl
    {
        get
        {
            return mSceneBooleanExplorer;
        }
        set
        {
            if (value is not SceneBooleanExplorerControl sceneControl)
            {
                throw new ArgumentException();
            }

            // On the first assignment, from the constructor, this is null, so there is nothing to
            // detach.
            if (mSceneBooleanExplorer is not null)
            {
                OnSceneBooleanExplorerControlRemoved();
            }

            mSceneBooleanExplorer = sceneControl;

            if (mSceneBooleanExplorer is not null)
            {
                OnSceneBooleanExplorerControlSetup();
            }

            DragAndDropNodeCommand = mInsertOperandsCommand;
        }
    }

    #endregion

    #region Explorer Management

    private void OnSceneBooleanExplorerControlRemoved()
    {
        // Mirrors the subscriptions made in setup; each removal must match an addition, or the
        // replaced control would keep calling this dialog. Delegates built with new compare equal
        // when target and method match, so these removals find the handlers added earlier.
        mSceneBooleanExplorer.FindToolBar.VisibleChanged -= new EventHandler(HandleSceneBooleanFindToolbarVisibleChanged);
        mSceneBooleanExplorer.SelectionToolBar.VisibleChanged -= new EventHandler(HandleSceneBooleanSelectionToolbarVisibleChanged);
        mSceneBooleanExplorer.ToolsToolBar.VisibleChanged -= new EventHandler(HandleSceneBooleanToolsToolbarVisibleChanged);

        if (DragAndDropCommandHandler is not null)
        {
            mSceneBooleanExplorer.DropOnNode -= DragAndDropCommandHandler.HandleNodeEvent;
            mSceneBooleanExplorer.DragOverNode -= DragAndDropCommandHandler.HandleDragOverNode;

            mSceneBooleanExplorer.TreeList.DragEnter -= new DragEventHandler(mDragDropBooleanCommandEventHandler.HandleDragEnterTreeList);

            mSceneBooleanExplorer.TreeList.BeforeDragNode -= mDragDropBooleanCommandEventHandler.HandleBeforeDragNodes;

            mSceneBooleanExplorer.TreeList.QueryContinueDrag -= new QueryContinueDragEventHandler(mDragDropBooleanCommandEventHandler.HandleQueryContinueDrag);

            mSceneBooleanExplorer.TreeList.CalcNodeDragImageIndex -= mDragDropBooleanCommandEventHandler.HandleCalcNodeDragImageIndex;
        }

        // Until setup assigns the new control, the command table has no explorer to act on.
        mSceneBooleanCommandTable.Explorer = null;

        mToolStripContainer.ContentPanel.Controls.Remove(mSceneBooleanExplorer);
    }

    private void OnSceneBooleanExplorerControlSetup()
    {
        // Makes the control fill the container's content panel below the menu strip.
        mSceneBooleanExplorer.Dock = DockStyle.Fill;

        mToolStripContainer.ContentPanel.Controls.Add(mSceneBooleanExplorer);

        mSceneBooleanExplorer.FindToolBar.VisibleChanged += new EventHandler(HandleSceneBooleanFindToolbarVisibleChanged);
        mSceneBooleanExplorer.SelectionToolBar.VisibleChanged += new EventHandler(HandleSceneBooleanSelectionToolbarVisibleChanged);
        mSceneBooleanExplorer.ToolsToolBar.VisibleChanged += new EventHandler(HandleSceneBooleanToolsToolbarVisibleChanged);

        // Drag-and-drop is turned on for every control assigned here.
        mSceneBooleanExplorer.DragAndDropEnabled = true;

        // The ExplorerControl getter returns the field just set, so the commands now target the
        // new control.
        mSceneBooleanCommandTable.Explorer = ExplorerControl;

        if (DragAndDropCommandHandler is not null)
        {
            mSceneBooleanExplorer.DropOnNode += DragAndDropCommandHandler.HandleNodeEvent;
            mSceneBooleanExplorer.DragOverNode += DragAndDropCommandHandler.HandleDragOverNode;

            mSceneBooleanExplorer.TreeList.DragEnter += new DragEventHandler(mDragDropBooleanCommandEventHandler.HandleDragEnterTreeList);

            mSceneBooleanExplorer.TreeList.BeforeDragNode += mDragDropBooleanCommandEventHandler.HandleBeforeDragNodes;

            mSceneBooleanExplorer.TreeList.QueryContinueDrag += new QueryContinueDragEventHandler(mDragDropBooleanCommandEventHandler.HandleQueryContinueDrag);

            mSceneBooleanExplorer.TreeList.CalcNodeDragImageIndex += mDragDropBooleanCommandEventHandler.HandleCalcNodeDragImageIndex;
        }

        // Runs last, after the control is in place and its events are wired.
        ConfigureSceneBooleanExplorerContextMenu();
    }

    #endregion

    #region Customization

    /// <summary>
    /// Returns null when the base state is not a BooleanExplorerCustomizationState or when the
    /// control returns no state. Otherwise the control's state is renamed to
    /// SceneBooleanExplorerStateName and nested as a child, which is how LoadState finds it again.
    /// </summary>
    public override ICustomizationState SaveState()
    {
        if (base.SaveState() is not BooleanExplorerCustomizationState booleanExplorerState)
        {
            return null;
        }

        ICustomizationState explorerControlState = ExplorerControl.SaveState();

        if (explorerControlState is null)
        {
            return null;
        }

        explorerControlState.StateName = SceneBooleanExplorerStateName;
        booleanExplorerState.AddChild(explorerControlState);

        return booleanExplorerState;
    }

    public override bool LoadState(ICustomizationState stateToLoad)
    {
        // Returns false at the first failure: a null state, a failed base load, a state of the
        // wrong type, or a failed control load of the child named SceneBooleanExplorerStateName.
        // By the time a later check fails, the base load has already been applied.
        if (stateToLoad is null || !base.LoadState(stateToLoad))
        {
            return false;
        }

        if (stateToLoad is not BooleanExplorerCustomizationState booleanExplorerState)
        {
            return false;
        }

        if (!ExplorerControl.LoadState(booleanExplorerState.GetChildByName(SceneBooleanExplorerStateName)))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// The type created here is the one that SaveState and LoadState test for.
    /// </summary>
    protected override FormCustomizationState CreateState()
    {
        return new BooleanExplorerCustomizationState();
    }

    #endregion

    private void HandleSceneBooleanFindToolbarVisibleChanged(object sender, EventArgs e)
    {
        mSceneBooleanFindToggleOnOffMenuItem.Checked = ExplorerControl.FindToolBar.Visible;
    }

    private void HandleSceneBooleanSelectionToolbarVisibleChanged(object sender, EventArgs e)
    {
        mSceneBooleanSelectionToggleOnOffMenuItem.Checked = ExplorerControl.SelectionToolBar.Visible;
    }

    private void HandleSceneBooleanToolsToolbarVisibleChanged(object sender, EventArgs e)
    {
        mSceneBooleanToolsToggleOnOffMenuItem.Checked = ExplorerControl.ToolsToolBar.Visible;
    }

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components stays null because InitializeComponent never assigns it, so only the base
        // disposal runs.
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
        mMenuStrip = new ExplorerMenuStrip();
        mSceneBooleanSelectMenu = new ToolStripMenuItem();
        mSceneBooleanSelectAllMenuItem = new CommandMenuItem();
        mSceneBooleanSelectNoneMenuItem = new CommandMenuItem();
        mSceneBooleanSelectInvertMenuItem = new CommandMenuItem();
        mToolStripSeparator1 = new ToolStripSeparator();
        mSceneBooleanFindCaseSensitiveMenuItem = new ToolStripMenuItem();
        mSceneBooleanFindUsingWildcardsMenuItem = new ToolStripMenuItem();
        mSceneBooleanFindUsingRegularExpressionsMenuItem = new ToolStripMenuItem();
        mSceneBooleanDisplayMenu = new ToolStripMenuItem();
        mSceneBooleanDisplayObjectsMenuItem = new CommandMenuItem();
        mSceneBooleanSortByNameMenuItem = new CommandMenuItem();
        mSceneBooleanSortBySceneOrderMenuItem = new CommandMenuItem();
        mToolStripSeparator3 = new ToolStripSeparator();
        mSceneBooleanExpandAllMenuItem = new CommandMenuItem();
        mSceneBooleanExpandSelectedMenuItem = new CommandMenuItem();
        mSceneBooleanCollapseAllMenuItem = new CommandMenuItem();
        mSceneBooleanCollapseSelectedMenuItem = new CommandMenuItem();
        mSceneBooleanToolsMenuItem = new ToolStripMenuItem();
        mSceneBooleanSelectInSceneMenuItem = new CommandMenuItem();
        mToolStripSeparator4 = new ToolStripSeparator();
        mSceneBooleanLockEditingMenuItem = new CommandMenuItem();
        mSceneBooleanCustomizeMenu = new ToolStripMenuItem();
        mSceneBooleanColumnChooserMenuItem = new CommandMenuItem();
        mSceneBooleanToolbarsMenuItem = new ToolStripMenuItem();
        mSceneBooleanFindToggleOnOffMenuItem = new ToolStripMenuItem();
        mSceneBooleanSelectionToggleOnOffMenuItem = new ToolStripMenuItem();
        mSceneBooleanToolsToggleOnOffMenuItem = new ToolStripMenuItem();
        mToolStripContainer = new ToolStripContainer();
        mToolStripContainer.ContentPanel.SuspendLayout();
        mToolStripContainer.SuspendLayout();
        mMenuStrip.SuspendLayout();
        SuspendLayout();
        // 
        // mMenuStrip
        // 
        mMenuStrip.Items.AddRange(new ToolStripItem[] { mSceneBooleanSelectMenu, mSceneBooleanDisplayMenu, mSceneBooleanToolsMenuItem, mSceneBooleanCustomizeMenu });
        mMenuStrip.Location = new System.Drawing.Point(0, 0);
        mMenuStrip.Name = "mMenuStrip";
        mMenuStrip.Padding = new Padding(4, 2, 0, 2);
        mMenuStrip.Size = new System.Drawing.Size(857, 24);
        mMenuStrip.TabIndex = 0;
        mMenuStrip.Text = "mMenuStrip";

        mMenuStrip.ForeColor = ManagedServices.CuiUpdater.GetInstance().GetMaxTextColor();
        mMenuStrip.BackColor = ManagedServices.CuiUpdater.GetInstance().GetControlColor();

        // 
        // mSceneBooleanSelectMenu
        // 
        mSceneBooleanSelectMenu.DropDownItems.AddRange(new ToolStripItem[] { mSceneBooleanSelectAllMenuItem, mSceneBooleanSelectNoneMenuItem, mSceneBooleanSelectInvertMenuItem, mToolStripSeparator1, mSceneBooleanFindCaseSensitiveMenuItem, mSceneBooleanFindUsingWildcardsMenuItem, mSceneBooleanFindUsingRegularExpressionsMenuItem });
        mSceneBooleanSelectMenu.Name = "mSceneBooleanSelectMenu";
        mSceneBooleanSelectMenu.Size = new System.Drawing.Size(166, 20);
        mSceneBooleanSelectMenu.Text = "mSceneBooleanSelectMenu";
        // 
        // mSceneBooleanSelectAllMenuItem
        // 
        mSceneBooleanSelectAllMenuItem.Name = "mSceneBooleanSelectAllMenuItem";
        mSceneBooleanSelectAllMenuItem.Size = new System.Drawing.Size(367, 22);
        mSceneBooleanSelectAllMenuItem.Text = "mSceneBooleanSelectAllMenuItem";
        // 
        // mSceneBooleanSelectNoneMenuItem
        // 
        mSceneBooleanSelectNoneMenuItem.Name = "mSceneBooleanSelectNoneMenuItem";
        mSceneBooleanSelectNoneMenuItem.Size = new System.Drawing.Size(367, 22);
        mSceneBooleanSelectNoneMenuItem.Text = "mSceneBooleanSelectNoneMenuItem";
        // 
        // mSceneBooleanSelectInvertMenuItem
        // 
        mSceneBooleanSelectInvertMenuItem.Name = "mSceneBooleanSelectInvertMenuItem";
        mSceneBooleanSelectInvertMenuItem.Size = new System.Drawing.Size(367, 22);
        mSceneBooleanSelectInvertMenuItem.Text = "mSceneBooleanSelectInvertMenuItem";
        // 
        // mToolStripSeparator1
        // 
        mToolStripSeparator1.Name = "mToolStripSeparator1";
        mToolStripSeparator1.Size = new System.Drawing.Size(364, 6);
        // 
        // mSceneBooleanFindCaseSensitiveMenuItem
        // 
        mSceneBooleanFindCaseSensitiveMenuItem.CheckOnClick = true;
        mSceneBooleanFindCaseSensitiveMenuItem.Name = "mSceneBooleanFindCaseSensitiveMenuItem";
        mSceneBooleanFindCaseSensitiveMenuItem.Size = new System.Drawing.Size(367, 22);
        mSceneBooleanFindCaseSensitiveMenuItem.Text = "mSceneBooleanFindCaseSensitiveMenuItem";
        // 
        // mSceneBooleanFindUsingWildcardsMenuItem
        // 
        mSceneBooleanFindUsingWildcardsMenuItem.Checked = true;
        mSceneBooleanFindUsingWildcardsMenuItem.CheckOnClick = true;
        mSceneBooleanFindUsingWildcardsMenuItem.CheckState = CheckState.Checked;
        mSceneBooleanFindUsingWildcardsMenuItem.Name = "mSceneBooleanFindUsingWildcardsMenuItem";
        mSceneBooleanFindUsingWildcardsMenuItem.Size = new System.Drawing.Size(367, 22);
        mSceneBooleanFindUsingWildcardsMenuItem.Text = "mSceneBooleanFindUsingWildcardsMenuItem";
        // 
        // mSceneBooleanFindUsingRegularExpressionsMenuItem
        // 
        mSceneBooleanFindUsingRegularExpressionsMenuItem.CheckOnClick = true;
        mSceneBooleanFindUsingRegularExpressionsMenuItem.Name = "mSceneBooleanFindUsingRegularExpressionsMenuItem";
        mSceneBooleanFindUsingRegularExpressionsMenuItem.Size = new System.Drawing.Size(367, 22);
        mSceneBooleanFindUsingRegularExpressionsMenuItem.Text = "mSceneBooleanFindUsingRegularExpressionsMenuItem";
        // 
        // mSceneBooleanDisplayMenu
        // 
        mSceneBooleanDisplayMenu.DropDownItems.AddRange(new ToolStripItem[] { mSceneBooleanDisplayObjectsMenuItem, mSceneBooleanSortByNameMenuItem, mSceneBooleanSortBySceneOrderMenuItem, mToolStripSeparator3, mSceneBooleanExpandAllMenuItem, mSceneBooleanExpandSelectedMenuItem, mSceneBooleanCollapseAllMenuItem, mSceneBooleanCollapseSelectedMenuItem });
        mSceneBooleanDisplayMenu.Name = "mSceneBooleanDisplayMenu";
        mSceneBooleanDisplayMenu.Size = new System.Drawing.Size(178, 20);
        mSceneBooleanDisplayMenu.Text = "mSceneBooleanDisplayMenu";
        // 
        // mSceneBooleanExpandAllMenuItem
        // 
        mSceneBooleanExpandAllMenuItem.Name = "mSceneBooleanExpandAllMenuItem";
        mSceneBooleanExpandAllMenuItem.Size = new System.Drawing.Size(349, 22);
        mSceneBooleanExpandAllMenuItem.Text = "mSceneBooleanExpandAllMenuItem";
        // 
        // mSceneBooleanExpandSelectedMenuItem
        // 
        mSceneBooleanExpandSelectedMenuItem.Name = "mSceneBooleanExpandSelectedMenuItem";
        mSceneBooleanExpandSelectedMenuItem.Size = new System.Drawing.Size(349, 22);
        mSceneBooleanExpandSelectedMenuItem.Text = "mSceneBooleanExpandSelectedMenuItem";
        // 
        // mSceneBooleanCollapseAllMenuItem
        // 
        mSceneBooleanCollapseAllMenuItem.Name = "mSceneBooleanCollapseAllMenuItem";
        mSceneBooleanCollapseAllMenuItem.Size = new System.Drawing.Size(349, 22);
        mSceneBooleanCollapseAllMenuItem.Text = "mSceneBooleanCollapseAllMenuItem";
        // 
        // mSceneBooleanCollapseSelectedMenuItem
        // 
        mSceneBooleanCollapseSelectedMenuItem.Name = "mSceneBooleanCollapseSelectedMenuItem";
        mSceneBooleanCollapseSelectedMenuItem.Size = new System.Drawing.Size(349, 22);
        mSceneBooleanCollapseSelectedMenuItem.Text = "mSceneBooleanCollapseSelectedMenuItem";
        // 
        // mSceneBooleanToolsMenuItem
        // 
        mSceneBooleanToolsMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mSceneBooleanSelectInSceneMenuItem, mToolStripSeparator4, mSceneBooleanLockEditingMenuItem });
        mSceneBooleanToolsMenuItem.Name = "mSceneBooleanToolsMenuItem";
        mSceneBooleanToolsMenuItem.Size = new System.Drawing.Size(188, 20);
        mSceneBooleanToolsMenuItem.Text = "mSceneBooleanToolsMenuItem";
        // 
        // mSceneBooleanSelectInSceneMenuItem
        // 
        mSceneBooleanSelectInSceneMenuItem.Name = "mSceneBooleanSelectInSceneMenuItem";
        mSceneBooleanSelectInSceneMenuItem.Size = new System.Drawing.Size(330, 22);
        mSceneBooleanSelectInSceneMenuItem.Text = "mSceneBooleanSelectInSceneMenuItem";
        // 
        // mToolStripSeparator4
        // 
        mToolStripSeparator4.Name = "mToolStripSeparator4";
        mToolStripSeparator4.Size = new System.Drawing.Size(327, 6);
        // 
        // mSceneBooleanLockEditingMenuItem
        // 
        mSceneBooleanLockEditingMenuItem.Name = "mSceneBooleanLockEditingMenuItem";
        mSceneBooleanLockEditingMenuItem.Size = new System.Drawing.Size(330, 22);
        mSceneBooleanLockEditingMenuItem.Text = "mSceneBooleanLockEditingMenuItem";
        // 
        // mSceneBooleanCustomizeMenu
        // 
        mSceneBooleanCustomizeMenu.DropDownItems.AddRange(new ToolStripItem[] { mSceneBooleanColumnChooserMenuItem, mSceneBooleanToolbarsMenuItem });
        mSceneBooleanCustomizeMenu.Name = "mSceneBooleanCustomizeMenu";
        mSceneBooleanCustomizeMenu.Size = new System.Drawing.Size(191, 20);
        mSceneBooleanCustomizeMenu.Text = "mSceneBooleanCustomizeMenu";
        // 
        // mSceneBooleanColumnChooserMenuItem
        // 
        mSceneBooleanColumnChooserMenuItem.Name = "mSceneBooleanColumnChooserMenuItem";
        mSceneBooleanColumnChooserMenuItem.Size = new System.Drawing.Size(301, 22);
        mSceneBooleanColumnChooserMenuItem.Text = "mSceneBooleanColumnChooserMenuItem";
        // 
        // mSceneBooleanToolbarsMenuItem
        // 
        mSceneBooleanToolbarsMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mSceneBooleanFindToggleOnOffMenuItem, mSceneBooleanSelectionToggleOnOffMenuItem, mSceneBooleanToolsToggleOnOffMenuItem });
        mSceneBooleanToolbarsMenuItem.Name = "mSceneBooleanToolbarsMenuItem";
        mSceneBooleanToolbarsMenuItem.Size = new System.Drawing.Size(301, 22);
        mSceneBooleanToolbarsMenuItem.Text = "mSceneBooleanToolbarsMenuItem";
        // 
        // mSceneBooleanFindToggleOnOffMenuItem
        // 
        mSceneBooleanFindToggleOnOffMenuItem.Checked = true;
        mSceneBooleanFindToggleOnOffMenuItem.CheckOnClick = true;
        mSceneBooleanFindToggleOnOffMenuItem.CheckState = CheckState.Checked;
        mSceneBooleanFindToggleOnOffMenuItem.Name = "mSceneBooleanFindToggleOnOffMenuItem";
        mSceneBooleanFindToggleOnOffMenuItem.Size = new System.Drawing.Size(332, 22);
        mSceneBooleanFindToggleOnOffMenuItem.Text = "mSceneBooleanFindToggleOnOffMenuItem";
        // 
        // mSceneBooleanSelectionToggleOnOffMenuItem
        // 
        mSceneBooleanSelectionToggleOnOffMenuItem.Checked = true;
        mSceneBooleanSelectionToggleOnOffMenuItem.CheckOnClick = true;
        mSceneBooleanSelectionToggleOnOffMenuItem.CheckState = CheckState.Checked;
        mSceneBooleanSelectionToggleOnOffMenuItem.Name = "mSceneBooleanSelectionToggleOnOffMenuItem";
        mSceneBooleanSelectionToggleOnOffMenuItem.Size = new System.Drawing.Size(332, 22);
        mSceneBooleanSelectionToggleOnOffMenuItem.Text = "mSceneBooleanSelectionToggleOnOffMenuItem";
        // 
        // mSceneBooleanToolsToggleOnOffMenuItem
        // 
        mSceneBooleanToolsToggleOnOffMenuItem.Checked = true;
        mSceneBooleanToolsToggleOnOffMenuItem.CheckOnClick = true;
        mSceneBooleanToolsToggleOnOffMenuItem.CheckState = CheckState.Checked;
        mSceneBooleanToolsToggleOnOffMenuItem.Name = "mSceneBooleanToolsToggleOnOffMenuItem";
        mSceneBooleanToolsToggleOnOffMenuItem.Size = new System.Drawing.Size(332, 22);
        mSceneBooleanToolsToggleOnOffMenuItem.Text = "mSceneBooleanToolsToggleOnOffMenuItem";
        // 
        // mToolStripContainer
        // 
        // 
        // mToolStripContainer.ContentPanel
        // 
        mToolStripContainer.ContentPanel.Margin = new Padding(2);
        mToolStripContainer.ContentPanel.Size = new System.Drawing.Size(857, 466);
        mToolStripContainer.Dock = DockStyle.Fill;
        mToolStripContainer.Location = new System.Drawing.Point(0, 24);
        mToolStripContainer.Margin = new Padding(2);
        mToolStripContainer.Name = "mToolStripContainer";
        mToolStripContainer.Size = new System.Drawing.Size(857, 491);
        mToolStripContainer.TabIndex = 1;
        mToolStripContainer.Text = "mToolStripContainer";
        // 
        // BooleanExplorerDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(857, 515);
        Controls.Add(mToolStripContainer);
        Controls.Add(mMenuStrip);
        MainMenuStrip = mMenuStrip;
        Margin = new Padding(2);
        KeyPreview = true;
        Name = "BooleanExplorerDialog";
        Text = "BooleanExplorerDialog";
        mMenuStrip.ResumeLayout(false);
        mMenuStrip.PerformLayout();
        mToolStripContainer.ContentPanel.ResumeLayout(false);
        mToolStripContainer.ResumeLayout(false);
        mToolStripContainer.PerformLayout();
        ResumeLayout(false);
        PerformLayout();

    }

    private ExplorerMenuStrip mMenuStrip;
    private ToolStripContainer mToolStripContainer;
    private ToolStripMenuItem mSceneBooleanSelectMenu;
    private ToolStripMenuItem mSceneBooleanDisplayMenu;
    private ToolStripMenuItem mSceneBooleanToolsMenuItem;
    private ToolStripMenuItem mSceneBooleanCustomizeMenu;
    private CommandMenuItem mSceneBooleanSelectAllMenuItem;
    private CommandMenuItem mSceneBooleanSelectNoneMenuItem;
    private CommandMenuItem mSceneBooleanSelectInvertMenuItem;
    private ToolStripSeparator mToolStripSeparator1;
    private ToolStripMenuItem mSceneBooleanFindCaseSensitiveMenuItem;
    private ToolStripMenuItem mSceneBooleanFindUsingWildcardsMenuItem;
    private ToolStripMenuItem mSceneBooleanToolbarsMenuItem;
    private ToolStripMenuItem mSceneBooleanFindUsingRegularExpressionsMenuItem;
    private ToolStripSeparator mToolStripSeparator3;
    private CommandMenuItem mSceneBooleanLockEditingMenuItem;
    private CommandMenuItem mSceneBooleanColumnChooserMenuItem;
    private ToolStripSeparator mToolStripSeparator4;
    private CommandMenuItem mSceneBooleanExpandAllMenuItem;
    private CommandMenuItem mSceneBooleanExpandSelectedMenuItem;
    private CommandMenuItem mSceneBooleanCollapseAllMenuItem;
    private CommandMenuItem mSceneBooleanCollapseSelectedMenuItem;
    private CommandMenuItem mSceneBooleanSelectInSceneMenuItem;
    private ToolStripMenuItem mSceneBooleanFindToggleOnOffMenuItem;
    private ToolStripMenuItem mSceneBooleanSelectionToggleOnOffMenuItem;
    private ToolStripMenuItem mSceneBooleanToolsToggleOnOffMenuItem;
    private CommandMenuItem mSceneBooleanDisplayObjectsMenuItem;
    private CommandMenuItem mSceneBooleanSortByNameMenuItem;
    private CommandMenuItem mSceneBooleanSortBySceneOrderMenuItem;

    #endregion
}

using System;
using System.Windows.Forms;

using CSharpUtilities;
using ExplorerFramework;
using MaxCustomControls.Controls;
using MaxBooleanBindings;
using MaxCustomControls.BaseBooleanControls;

namespace MaxCustomControls.BooleanExplorerControls
{
    public partial class BooleanExplorerDialog : ExplorerContainer
    {
        
        /// <summary>
        /// Name of the control's child state. Changing it stops LoadState from finding layouts
        /// saved under the old name.
        /// </summary>
        internal static string SceneBooleanExplorerStateName = "SceneBooleanExplorer";		

        #region private members
        private RichBooleanExplorerControl mSceneBooleanExplorer;
        private SceneBooleanExplorerCommandTable mSceneBooleanCommandTable = new SceneBooleanExplorerCommandTable();
        private DragDropBooleanCommandEventHandler mDragDropBooleanCommandEventHandler = new DragDropBooleanCommandEventHandler();
        private NodeCommand mInsertOperandsCommand = MaxBooleanBindings.InsertOperandsCommand.Create();
        #endregion		

        #region Constructors and Destructor
        public BooleanExplorerDialog()
            : this("Boolean Explorer")
        {
        }

        public BooleanExplorerDialog(string name)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets up the menu items the designer
            // creates.
            InitializeComponentLocal(name);

            this.KeyDown += BooleanExplorerDialog_KeyDown;
        }

        void BooleanExplorerDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sets KeyPreview, so it sees Delete before the focused child; Handled keeps
            // the key from reaching the tree as well.
            if (e.KeyCode == Keys.Delete)
            {
                mSceneBooleanCommandTable.RemoveSelectedOperandsCommand.Execute();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Opens up the Customize dropdown and adds the menu item to it. 
        /// Should be called before the call to LoadState() is called
        /// </summary>
        public virtual void AppendCustomizeMenuItem(ToolStripMenuItem menuItem)
        {
            // Contains stops repeated calls from adding the same item twice.
            if( mSceneBooleanCustomizeMenu != null && !mSceneBooleanCustomizeMenu.DropDownItems.Contains( menuItem ) )
            {
                mSceneBooleanCustomizeMenu.DropDownItems.Add(menuItem);
            }
        }
        #endregion
        #region Initialize Controls
        private void InitializeComponentLocal(string name)
        {
            Text = MaxCustomControlResources.BooleanExplorerDialogTitleBase;

            mSceneBooleanSelectMenu.Text = MaxCustomControlResources.SelectMenuItem;
            mSceneBooleanDisplayMenu.Text = MaxCustomControlResources.DisplayMenuItem;
            mSceneBooleanToolsMenuItem.Text = MaxCustomControlResources.SceneBooleanExplorerToolsMenuItem;
            mSceneBooleanCustomizeMenu.Text = MaxCustomControlResources.CustomizeToolStripMenuItem;
            mSceneBooleanToolbarsMenuItem.Text = MaxCustomControlResources.ToolbarsToolStripMenuItem;

            mSceneBooleanSelectAllMenuItem.Command = mSceneBooleanCommandTable.SelectAllCommand;
            mSceneBooleanSelectNoneMenuItem.Command = mSceneBooleanCommandTable.SelectNoneCommand;
            mSceneBooleanSelectInvertMenuItem.Command = mSceneBooleanCommandTable.SelectInvertCommand;

            mSceneBooleanFindCaseSensitiveMenuItem.Text = MaxCustomControlResources.FindCaseSensitiveText;
            mSceneBooleanFindCaseSensitiveMenuItem.CheckedChanged += new EventHandler(HandleFindCaseSensitiveCheckedChanged);

            mSceneBooleanFindUsingRegularExpressionsMenuItem.Text = MaxCustomControlResources.FindUsingRegexText;
            mSceneBooleanFindUsingRegularExpressionsMenuItem.Click += new EventHandler(HandleFindUsingRegularExpressionsClicked);

            mSceneBooleanFindUsingWildcardsMenuItem.Text = MaxCustomControlResources.FindUsingWildcardsText;
            mSceneBooleanFindUsingWildcardsMenuItem.Click += new EventHandler(HandleFindUsingWildcardsClicked);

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
             

             // add the boolean specific details to the scene data facade
             DataFacade lDataFacade = new DataFacade("Scene Boolean Data Set", new SceneBooleanTraversal(),SceneBooleanPropertyRegistry.GetInstance());
             // The traversal root does not appear as a node in the tree.
             lDataFacade.IncludeTraversalRoot = false;

             // Must come before ExplorerControl is assigned, because setup hooks the drag and drop
             // events only when a handler is already set.
             DragAndDropCommandHandler = mDragDropBooleanCommandEventHandler;
             DragAndDropCommandHandler.NodeCommand = mInsertOperandsCommand;

             // create the explorer control
             this.ExplorerControl = new SceneBooleanExplorerControl(name, lDataFacade);

             mSceneBooleanSelectMenu.Text = MaxCustomControlResources.SelectMenuItem;
             mSceneBooleanDisplayMenu.Text = MaxCustomControlResources.DisplayMenuItem;

             // Must follow the control assignment, because LoadState forwards the child state to
             // this.ExplorerControl.
             this.LoadState(new DefaultBooleanExplorerCustomizationState());

             this.ExplorerControl.RoutedKeyEvent += new EventHandler<CSharpUtilities.RoutedKeyEventArgs>(RouteKeyEventToApplication);
        }

        /// <summary>
        /// Reached from the constructor through the ExplorerControl setter, so an override runs
        /// before the derived class's constructor body.
        /// </summary>
        protected virtual void ConfigureSceneBooleanExplorerContextMenu()
        {
            // create the context menu for the tree list
            this.ExplorerControl.TreeListContextMenuStrip.Items.Clear();
            // The tree's context menu offers only select-in-scene.
            this.ExplorerControl.AddContextMenuCommand(mSceneBooleanCommandTable.SelectObjectsInSceneCommand);

            this.ExplorerControl.HideFiltersButton.Enabled = false;
        }
        #endregion

        #region Properties
        public override MaxCustomControls.BaseControls.ExplorerControl ExplorerControl
        {
            get
            {
                return this.mSceneBooleanExplorer;
            }

            set
            {
                // Null fails this type test as well, so the control can be replaced but never
                // cleared through this setter.
                if (!(value is SceneBooleanExplorerControl))
                {
                    throw new ArgumentException();
                }

                if (this.mSceneBooleanExplorer != null)
                {
                    // Runs before the field is reassigned, so the old control's handlers are
                    // unhooked and it stops driving the command table.
                    OnSceneBooleanExplorerControlRemoved();
                }

                this.mSceneBooleanExplorer = (SceneBooleanExplorerControl)value;

                if (this.mSceneBooleanExplorer != null)
                {
                    OnSceneBooleanExplorerControlSetup();
                }

                // Reapplied on every assignment, so dropping onto any control set here inserts
                // operands.
                DragAndDropNodeCommand = mInsertOperandsCommand;
            }
        }

        private void OnSceneBooleanExplorerControlRemoved()
        {
            mSceneBooleanExplorer.FindToolBar.VisibleChanged -= new EventHandler(HandleSceneBooleanFindToolbarVisibleChanged);
            mSceneBooleanExplorer.SelectionToolBar.VisibleChanged -= new EventHandler(HandleSceneBooleanSelectionToolbarVisibleChanged);
            mSceneBooleanExplorer.ToolsToolBar.VisibleChanged -= new EventHandler(HandleSceneBooleanToolsToolbarVisibleChanged);

            mToolStripContainer.ContentPanel.Controls.Remove(mSceneBooleanExplorer);

            // clean-up drag and drop.
            if (null != DragAndDropCommandHandler)
            {
                // Removal only takes effect if DragAndDropCommandHandler is the same instance that
                // was hooked in setup.
                mSceneBooleanExplorer.DropOnNode -= DragAndDropCommandHandler.HandleNodeEvent;
                mSceneBooleanExplorer.DragOverNode -= DragAndDropCommandHandler.HandleDragOverNode;

                this.mSceneBooleanExplorer.TreeList.DragEnter -= mDragDropBooleanCommandEventHandler.HandleDragEnterTreeList;
                this.mSceneBooleanExplorer.TreeList.BeforeDragNode -= mDragDropBooleanCommandEventHandler.HandleBeforeDragNodes;
                mSceneBooleanExplorer.TreeList.QueryContinueDrag -= mDragDropBooleanCommandEventHandler.HandleQueryContinueDrag;
                mSceneBooleanExplorer.TreeList.CalcNodeDragImageIndex -= mDragDropBooleanCommandEventHandler.HandleCalcNodeDragImageIndex;

            }
            
            // Detached so the commands no longer act on the removed control.
            mSceneBooleanCommandTable.Explorer = null;
        }

        private void OnSceneBooleanExplorerControlSetup()
        {
            // dock the tree in the tool container
            mSceneBooleanExplorer.Dock = DockStyle.Fill;
            mToolStripContainer.ContentPanel.Controls.Add(mSceneBooleanExplorer);

            // a hook to toolbars
            mSceneBooleanExplorer.FindToolBar.VisibleChanged += new EventHandler(HandleSceneBooleanFindToolbarVisibleChanged);

            mSceneBooleanExplorer.SelectionToolBar.VisibleChanged += new EventHandler(HandleSceneBooleanSelectionToolbarVisibleChanged);

            mSceneBooleanExplorer.ToolsToolBar.VisibleChanged += new EventHandler(HandleSceneBooleanToolsToolbarVisibleChanged);

            mSceneBooleanExplorer.DragAndDropEnabled = true;

            // set up the command table to point to scene boolean explorer
            mSceneBooleanCommandTable.Explorer = this.ExplorerControl;

            SceneBooleanExplorerControl lSceneBooleanExplorer = this.ExplorerControl as SceneBooleanExplorerControl;

            // init drag and drop commands
            if (null != DragAndDropCommandHandler)
            {
                mSceneBooleanExplorer.DropOnNode += DragAndDropCommandHandler.HandleNodeEvent;
                mSceneBooleanExplorer.DragOverNode += DragAndDropCommandHandler.HandleDragOverNode;

                this.mSceneBooleanExplorer.TreeList.DragEnter += mDragDropBooleanCommandEventHandler.HandleDragEnterTreeList;
                this.mSceneBooleanExplorer.TreeList.BeforeDragNode += mDragDropBooleanCommandEventHandler.HandleBeforeDragNodes;
                mSceneBooleanExplorer.TreeList.QueryContinueDrag+=mDragDropBooleanCommandEventHandler.HandleQueryContinueDrag;
                mSceneBooleanExplorer.TreeList.CalcNodeDragImageIndex += mDragDropBooleanCommandEventHandler.HandleCalcNodeDragImageIndex;
            }

            //  configure the context menu to use scene specific commands
            ConfigureSceneBooleanExplorerContextMenu();
        }
        #endregion

        #region CustomizationStatePersister members
        public override ICustomizationState SaveState()
        {
            // Null unless the base state is a BooleanExplorerCustomizationState, which CreateState
            // supplies.
            BooleanExplorerCustomizationState lExplorerState = base.SaveState() as BooleanExplorerCustomizationState;
            if (null == lExplorerState)
            {
                return null;
            }

            ICustomizationState lSceneBooleanState = this.ExplorerControl.SaveState();

            // If the control has no state, nothing is saved, rather than a form state without its
            // child.
            if (null == lSceneBooleanState)
            {
                return null;
            }
            // Must match the name LoadState looks up with GetChildByName.
            lSceneBooleanState.StateName = SceneBooleanExplorerStateName;
            lExplorerState.AddChild(lSceneBooleanState);

            return lExplorerState;
        }

        public override bool LoadState(ICustomizationState stateToLoad)
        {
            // basic validations
            if (null == stateToLoad || !base.LoadState(stateToLoad))
            {
                return false;
            }

            // get the explorer state snapshot from the composite set of states
            BooleanExplorerCustomizationState lExplorerState = stateToLoad as BooleanExplorerCustomizationState;
            // Reached only after base.LoadState has succeeded. A state of another type leaves the
            // form layout applied and returns false.
            if (null == lExplorerState)
            {
                return false;
            }

            // load the explorer control from its state snapshot
            if (!this.ExplorerControl.LoadState(lExplorerState.GetChildByName(SceneBooleanExplorerStateName)))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Provides the state type that SaveState and LoadState cast to.
        /// </summary>
        protected override FormCustomizationState CreateState()
        {
            return new BooleanExplorerCustomizationState();
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Named methods rather than lambdas, so -= in removal matches the += in setup.
        /// </summary>
        void HandleSceneBooleanFindToolbarVisibleChanged(object sender, EventArgs e)
        {
        }
        void HandleSceneBooleanSelectionToolbarVisibleChanged(object sender, EventArgs e)
        {
        }
        void HandleSceneBooleanToolsToolbarVisibleChanged(object sender, EventArgs e)
        {
        }
        #endregion

    }
}

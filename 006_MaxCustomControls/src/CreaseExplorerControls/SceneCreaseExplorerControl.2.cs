using System;
using System.Linq;

using MaxCreaseBindings;

using ExplorerFramework;

using System.Windows.Forms;
using System.Drawing;
using MaxCustomControls.BaseCreaseControls;
using MaxCustomControls.CommandSystem;

using CSharpUtilities;

using MaxCustomControls.TreeViewControls;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using ManagedServices;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// Adds no members, but the control checks for this exact type before it builds the vertex and
    /// edge crease filter commands and buttons.
    /// </summary>
    class SceneCreaseExplorerFilterRegistry : CreaseFilterDescriptionRegistry
    {
        public SceneCreaseExplorerFilterRegistry()
            : base()
        {
        }
    }

    /// <summary>
    /// The explorer control for scene crease sets. Sort order and object display are kept on the
    /// scene traversal policy, not in fields of the control.
    /// </summary>
    public class SceneCreaseExplorerControl : RichCreaseExplorerControl
    {
        public SceneCreaseExplorerControl() : base()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because it uses the data facade and the filter
            // registry set up by the base constructor.
            this.InitializeComponentLocal();
        }

        public SceneCreaseExplorerControl(String aName, DataFacade aDataSource) : base(aName, aDataSource)
        {
            this.InitializeComponent();
            this.InitializeComponentLocal();
        }

        #region ExplorerControl overrides

        /// <summary>
        /// The state is sized to the current number of visible columns, so that column widths can
        /// be saved one by one.
        /// </summary>
        protected override ExplorerCustomizationState CreateState()
        {
            return new SceneCreaseExplorerState(TreeList.VisibleColumns.Count);
        }

        public override ICustomizationState SaveState()
        {
            // Returns null when the base state is not a SceneCreaseExplorerState, so callers must
            // handle a null result.
            SceneCreaseExplorerState state = base.SaveState() as SceneCreaseExplorerState;

            if (state != null)
            {
                state.SortStrategy = this.SortStrategy;
                state.DisplayObjects = this.DisplayObjects;
                return state;
            }

            return null;
        }

        public override bool LoadState(ICustomizationState aState)
        {
            // Base settings are loaded first; if they fail, the sort and display values are left
            // as they are.
            if (aState == null || !base.LoadState(aState))
            {
                return false;
            }

            SceneCreaseExplorerState state = aState as SceneCreaseExplorerState;

            if (state != null)
            {
                // The sort strategy is restored before DisplayObjects, and each setter reassigns
                // the traversal, so the view may be rebuilt twice.
                this.SortStrategy = state.SortStrategy;
                this.DisplayObjects = state.DisplayObjects;
            }
            else
            {
                return false;
            }

            return true;
        }

        internal bool DisplayObjects
        {
            get
            {
                // Reads false when the data facade's traversal is not a SceneCreaseTraversal.
                SceneCreaseTraversal traversal = DataFacade.Traversal as SceneCreaseTraversal;
                return traversal != null && traversal.SceneTraversalPolicy.DisplayObjects;
            }
            set
            {
                SceneCreaseTraversal traversal = DataFacade.Traversal as SceneCreaseTraversal;
                // Returns early when nothing changes, so the event is not raised and the traversal
                // is not reassigned.
                if (traversal == null || traversal.SceneTraversalPolicy.DisplayObjects == value)
                {
                    return;
                }
                traversal.SceneTraversalPolicy.DisplayObjects = value;
                // The event is raised before the traversal is reassigned, so handlers such as the
                // sort buttons run before the tree is rebuilt.
                RaiseDisplayObjectsChanged();
                // Assigns the same traversal again so that the data facade picks up the changed
                // policy.
                DataFacade.Traversal = traversal;
            }
        }

        internal event EventHandler DisplayObjectsChanged;

        private void RaiseDisplayObjectsChanged()
        {
            DelegateCaller.Call(DisplayObjectsChanged, this, EventArgs.Empty);
        }

        internal SceneCreaseSortStrategy SortStrategy
        {
            get
            {
                SceneCreaseTraversal traversal = DataFacade.Traversal as SceneCreaseTraversal;
                // Falls back to crease-primary when there is no scene traversal, which is the same
                // default the state classes use.
                return traversal != null ? traversal.SceneTraversalPolicy.SortStrategy : SceneCreaseSortStrategy.creasePrimary;
            }
            set
            {
                SceneCreaseTraversal traversal = DataFacade.Traversal as SceneCreaseTraversal;
                // A value that is the same, or a missing scene traversal, changes nothing and
                // raises no event.
                if (traversal == null || traversal.SceneTraversalPolicy.SortStrategy == value)
                {
                    return;
                }
                traversal.SceneTraversalPolicy.SortStrategy = value;
                RaiseSortStrategyChanged();
                // The traversal is reassigned so that the data facade sorts again with the new
                // strategy.
                DataFacade.Traversal = traversal;
            }
        }

        internal event EventHandler SortStrategyChanged;

        private void RaiseSortStrategyChanged()
        {
            DelegateCaller.Call(SortStrategyChanged, this, EventArgs.Empty);
        }

        internal override FilterDescriptionRegistry CreateFilterDescriptionRegistry()
        {
            return new SceneCreaseExplorerFilterRegistry();
        }

        #endregion ExplorerControl overrides

        #region Methods not arising from ExplorerControl

        private void InitializeComponentLocal()
        {
            mNotificationListener.SetTargetDataFacade(this.DataFacade);
            ShowHierarchyChanged += this.HandleShowHierarchyChanged;

            // Each filter command is created only when its filter description exists. Otherwise
            // the property stays null and callers must check for that.
            SceneCreaseExplorerFilterRegistry filterDescriptionRegistry = FilterDescriptionRegistry as SceneCreaseExplorerFilterRegistry;
            if (filterDescriptionRegistry != null)
            {
                if (filterDescriptionRegistry.VertexCreasesFilter != null)
                {
                    mToggleFilterVertexCreasesCommand = ToggleFilterCommandCreator.Create(filterDescriptionRegistry.VertexCreasesFilter);
                }
                if (filterDescriptionRegistry.EdgeCreasesFilter != null)
                {
                    mToggleFilterEdgeCreasesCommand = ToggleFilterCommandCreator.Create(filterDescriptionRegistry.EdgeCreasesFilter);
                }
            }

            InitializeToolbars();
        }

        private void InitializeToolbars()
        {
            // The view selector is not used by this explorer.
            this.ViewSelectorToolBar.Hide();

            // add toolbars and commands
            this.SelectionToolBar.Location = new Point(this.FindToolBar.Location.X + this.FindToolBar.Width, this.FindToolBar.Location.Y);
            // Places the tools toolbar just to the right of the selection toolbar, which is itself
            // placed right after the find toolbar. For example, with the find bar at X 0 and 100
            // wide, the selection bar starts at X 100.
            this.ToolsToolBar.Location = new Point(this.SelectionToolBar.Location.X + this.SelectionToolBar.Width, this.SelectionToolBar.Location.Y);

            SceneCreaseExplorerFilterRegistry filterDescriptionRegistry = FilterDescriptionRegistry as SceneCreaseExplorerFilterRegistry;
            if (filterDescriptionRegistry != null)
            {
                this.FilterToolbar.AddFilterButton(filterDescriptionRegistry.VertexCreasesFilter);
                this.FilterToolbar.AddFilterButton(filterDescriptionRegistry.EdgeCreasesFilter);
            }

            // The icon is chosen once, from the colour theme in use when the toolbar is built.
            this.FilterToolbar.AddCommandButton(ToggleDisplayObjectsCommand.Create(),
                MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light ? 
                    global::MaxCustomControls.Resources.MaxCustomControlResources.ToggleDisplayObjectsIconLight.GetDPIAwareImage() : 
                    global::MaxCustomControls.Resources.MaxCustomControlResources.ToggleDisplayObjectsIconDark.GetDPIAwareImage());
            this.FilterToolbar.AddSeparator();

            CommandToolStripButton sortByObjectButton = this.FilterToolbar.AddCommandButton(ChangeSortStrategyCommand.Create(Resources.MaxCustomControlResources.SortByObjectText, SceneCreaseSortStrategy.objectPrimary),
                MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light ?
                    global::MaxCustomControls.Resources.MaxCustomControlResources.SortByObjectIconLight.GetDPIAwareImage() :
                    global::MaxCustomControls.Resources.MaxCustomControlResources.SortByObjectIconDark.GetDPIAwareImage());
            // These buttons recompute their enabled state whenever object display is toggled.
            DisplayObjectsChanged += sortByObjectButton.UpdateEnabledStatus;

            CommandToolStripButton sortByCreaseButton = this.FilterToolbar.AddCommandButton(ChangeSortStrategyCommand.Create(Resources.MaxCustomControlResources.SortByCreaseText, SceneCreaseSortStrategy.creasePrimary),
                MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light ?
                    global::MaxCustomControls.Resources.MaxCustomControlResources.SortByCreaseIconLight.GetDPIAwareImage() :
                    global::MaxCustomControls.Resources.MaxCustomControlResources.SortByCreaseIconDark.GetDPIAwareImage());
            DisplayObjectsChanged += sortByCreaseButton.UpdateEnabledStatus;

            // job-specific toolbar buttons
            SelectionToolBar.InsertCommandButton(0, SelectAllCreasesCommand.Create(),
                MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light ?
                    global::MaxCustomControls.Resources.MaxCustomControlResources.SelectAllCreasesIconLight.GetDPIAwareIcon().ToBitmap() :
                    global::MaxCustomControls.Resources.MaxCustomControlResources.SelectAllCreasesIconDark.GetDPIAwareIcon().ToBitmap());
        }

        /// <summary>
        /// The find, selection and tools toolbars go in the top panel, and the filter toolbar goes
        /// in the left panel.
        /// </summary>
        internal override void InitializeToolStripContainerLayout()
        {
            ToolStripLayout = new ToolStripContainerLayout(mStripContainer);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, FindToolBar);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, SelectionToolBar);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, ToolsToolBar);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Left, 0, FilterToolbar);
        }
        #endregion Methods not arising from ExplorerControl

        #region Properties
        internal Command ToggleFilterVertexCreasesCommand
        {
            get { return mToggleFilterVertexCreasesCommand; }
        }

        internal Command ToggleFilterEdgeCreasesCommand
        {
            get { return mToggleFilterEdgeCreasesCommand; }
        }

        #endregion Properties

        #region Protected overrides

        internal override ExplorerTreeList CreateExplorerTreeList()
        {
            ExplorerTreeList treeList = base.CreateExplorerTreeList();
            // The default expand state depends on this control, so it is set after the base class
            // has created the tree list.
            treeList.NodeDefaultExpandState = new SceneCreaseExplorerExpandState(this);
            return treeList;
        }
        #endregion Protected overrides

        #region Private Methods
        /// <summary>
        /// Whenever the hierarchy setting changes, the traversal root is excluded, whatever the new
        /// value is.
        /// </summary>
        private void HandleShowHierarchyChanged(object sender, ValueChangedEventArgs<bool> e)
        {
            if (this.DataFacade != null)
            {
                this.DataFacade.IncludeTraversalRoot = false;
            }
        }
        #endregion Private Methods

        protected override void Dispose(bool disposing)
        {
            // The listener is set to null after disposal, so a second Dispose call skips it.
            if (mNotificationListener != null)
            {
                mNotificationListener.Dispose();
                mNotificationListener = null;
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        private Command mToggleFilterVertexCreasesCommand;
        private Command mToggleFilterEdgeCreasesCommand;

        SceneCreaseNotificationListener mNotificationListener = new SceneCreaseNotificationListener();
    }
}

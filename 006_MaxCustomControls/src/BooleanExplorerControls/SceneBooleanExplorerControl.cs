/*
 * Explorer panel for scene booleans. Its sort strategy and object display flag are kept in the
 * traversal policy of the data facade's SceneBooleanTraversal, not in fields of the control.
 * Changing either one updates the policy, raises a change event that checkable commands listen to,
 * and assigns the same traversal to the facade again so the facade takes up the changed policy.
 * SaveState and LoadState copy the two values to and from a SceneBooleanExplorerState. The
 * constructors wire a notification listener to the facade and arrange the toolbars, with the
 * filter toolbar disabled and hidden.
 */
using System;
using System.Windows.Forms;
using CSharpUtilities;
using ExplorerFramework;
using MaxBooleanBindings;
using MaxCustomControls.BaseBooleanControls;

namespace MaxCustomControls.BooleanExplorerControls
{
    public class SceneBooleanExplorerControl : RichBooleanExplorerControl
    {
        #region Construction
        public SceneBooleanExplorerControl() : base()
        {
            InitializeComponent();
            InitializeComponentLocal();
        }

        public SceneBooleanExplorerControl(string aName, DataFacade aDataSource)
            : base(aName, aDataSource)
        {
            InitializeComponent();
            InitializeComponentLocal();
        }

        protected override ExplorerCustomizationState CreateState()
        {
            // The new state is sized from the number of columns currently visible in the tree
            // list.
            return new SceneBooleanExplorerState(TreeList.VisibleColumns.Count);
        }
        #endregion

        #region State Persistence

        public override ICustomizationState SaveState()
        {
            // The cast yields null only when the base state is not a SceneBooleanExplorerState,
            // and then nothing is returned.
            var state = base.SaveState() as SceneBooleanExplorerState;
            if (state != null)
            {
                state.SortStrategy   = SortStrategy;
                state.DisplayObjects = DisplayObjects;
                return state;
            }

            return null;
        }

        public override bool LoadState(ICustomizationState aState)
        {
            if (aState == null)
            {
                return false;
            }
            // The base settings are restored first; if that fails, the sort strategy and display
            // flag are left untouched.
            if (base.LoadState(aState) == false)
            {
                return false;
            }

            // A state of another type returns false here, after the base settings have already
            // been applied.
            var sceneBooleanState = aState as SceneBooleanExplorerState;
            if (sceneBooleanState != null)
            {
                SortStrategy   = sceneBooleanState.SortStrategy;
                DisplayObjects = sceneBooleanState.DisplayObjects;
            }
            else
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Public Methods

        internal bool DisplayObjects
        {
            get
            {
                var sceneBooleanTraversal = DataFacade.Traversal as SceneBooleanTraversal;
                // Without a SceneBooleanTraversal the control reports that objects are not
                // displayed, which also makes ChangeSortStrategyCommand invalid.
                return (sceneBooleanTraversal != null && sceneBooleanTraversal.SceneTraversalPolicy.DisplayObjects);
            }
            set
            {
                var sceneBooleanTraversal = DataFacade.Traversal as SceneBooleanTraversal;
                // An unchanged value returns early, so no event is raised and the traversal is not
                // reassigned.
                if (sceneBooleanTraversal == null || sceneBooleanTraversal.SceneTraversalPolicy.DisplayObjects == value)
                {
                    return;
                }

                sceneBooleanTraversal.SceneTraversalPolicy.DisplayObjects = value;
                // The event is raised after the policy is updated, so listeners reading the
                // property already see the new value.
                RaiseDisplayObjectsChanged();
                DataFacade.Traversal = sceneBooleanTraversal;
            }
        }

        internal event EventHandler DisplayObjectsChanged;
        private void RaiseDisplayObjectsChanged()
        {
            DelegateCaller.Call(DisplayObjectsChanged, this, EventArgs.Empty);
        }

        internal SceneBooleanSortStrategy SortStrategy
        {
            get
            {
                var sceneBooleanTraversal = DataFacade.Traversal as SceneBooleanTraversal;
                if (sceneBooleanTraversal != null)
                {
                    return sceneBooleanTraversal.SceneTraversalPolicy.SortStrategy;
                }
                // Name is the fallback when there is no SceneBooleanTraversal, the same value used
                // by the default state and by the parse fallback in SceneBooleanExplorerState.
                return SceneBooleanSortStrategy.Name;
            }
            set
            {
                var sceneBooleanTraversal = DataFacade.Traversal as SceneBooleanTraversal;
                if (sceneBooleanTraversal == null || sceneBooleanTraversal.SceneTraversalPolicy.SortStrategy == value)
                {
                    return;
                }

                sceneBooleanTraversal.SceneTraversalPolicy.SortStrategy = value;
                RaiseSortStrategyChanged();
                DataFacade.Traversal = sceneBooleanTraversal;
            }
        }

        internal event EventHandler SortStrategyChanged;

        private void RaiseSortStrategyChanged()
        {
            DelegateCaller.Call(SortStrategyChanged, this, EventArgs.Empty);
        }

        internal override FilterDescriptionRegistry CreateFilterDescriptionRegistry()
        {
            return new SceneBooleanExplorerFilterRegistry();
        }

        #endregion

        #region Private Methods

        private void InitializeComponentLocal()
        {
            // The listener is created by its field initializer before any constructor body runs,
            // so it already exists here.
            mNotificationListener.SetTargetDataFacade(DataFacade);

            ShowHierarchyChanged += HandleShowHierarchyChanged;

            var sceneBooleanFilterDescriptionRegistry = FilterDescriptionRegistry as SceneBooleanExplorerFilterRegistry;
            InitializeToolbars();
        }

        private void InitializeToolbars()
        {
            ViewSelectorToolBar.Hide();
            // Each toolbar is placed at the right edge of the one before it, in find, selection,
            // tools order, filling the row left by the hidden view selector.
            SelectionToolBar.Location = new System.Drawing.Point(FindToolBar.Location.X + FindToolBar.Width, FindToolBar.Location.Y);
            ToolsToolBar.Location     = new System.Drawing.Point(SelectionToolBar.Location.X + SelectionToolBar.Width, SelectionToolBar.Location.Y);

            // Hide the filters.  This leaves the code paths in tact, but disables
            //  the ability to filter the hierarchy.
            FilterToolbar.Enabled = false;
            FilterToolbar.Visible = false;
        }

        override internal void InitializeToolStripContainerLayout()
        {
            // The find, selection and tools toolbars share the top panel and the filter toolbar
            // goes on the left; the view selector is not added.
            ToolStripLayout = new ToolStripContainerLayout(mStripContainer);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, FindToolBar);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, SelectionToolBar);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, ToolsToolBar);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Left, 0, FilterToolbar);
        }

        override internal ExplorerTreeList CreateExplorerTreeList()
        {
            var explorerTreeList                 = base.CreateExplorerTreeList();
            // The node expand state is supplied by a SceneBooleanExplorerExpandState that is given
            // this control.
            explorerTreeList.NodeDefaultExpandState  = new SceneBooleanExplorerExpandState(this);
            return explorerTreeList;
        }

        private void HandleShowHierarchyChanged(object sender, ValueChangedEventArgs<bool> e)
        {
            if (DataFacade != null)
            {
                // No matter what, don't include the traversal root, since the scene
                // should never be included for a scene traversal
                DataFacade.IncludeTraversalRoot = false;
            }
        }

        override protected void Dispose(bool disposing)
        {
            // The listener is disposed once and its field cleared, so later Dispose calls skip it.
            if (mNotificationListener != null)
            {
                mNotificationListener.Dispose();
                mNotificationListener = null;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        #region Data Members
        private SceneBooleanNotificationListener mNotificationListener = new SceneBooleanNotificationListener();
        #endregion
    }
}

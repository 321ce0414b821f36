using ExplorerFramework;
using CSharpUtilities;
using System;
using System.Drawing;
using MaxBooleanBindings;
using DevExpress.XtraEditors;


namespace MaxCustomControls.BooleanExplorerControls
{
	/// <summary>
	/// Summary description for BooleanExplorerControl.
	/// </summary>
	public class SceneBooleanExplorerControl : MaxCustomControls.BaseBooleanControls.RichBooleanExplorerControl
    {
		public SceneBooleanExplorerControl() 
        {
			InitializeComponent();
			// Make any implementation changes here
			InitializeComponentLocal();
		}

		public SceneBooleanExplorerControl(string aName, DataFacade aDataSource) : base(aName, aDataSource)
		{
			InitializeComponent();
			// Make any implementation changes here
			InitializeComponentLocal();
		}

        /// <summary>
        /// Creates the state object.
        /// </summary>
        protected override ExplorerCustomizationState CreateState()
        {
            // The state is sized to the current number of visible columns.
            return new SceneBooleanExplorerState(this.TreeList.VisibleColumns.Count);
        }

        public override ICustomizationState SaveState()
        {
            // Returns null if the base state is not a scene boolean state, so callers never get a
            // state without the sort and display settings.
            SceneBooleanExplorerState state = base.SaveState() as SceneBooleanExplorerState;
            if (state != null) {
                state.SortStrategy = this.SortStrategy;
                state.DisplayObjects = this.DisplayObjects;

                return state;
            }

            return null;
        }

        public override bool LoadState(ICustomizationState aState)
        {
            // The base layout must load first; a state of the wrong type then returns false after
            // the base settings have already been applied.
            if (aState == null || !base.LoadState(aState))
                return false;

            SceneBooleanExplorerState state = aState as SceneBooleanExplorerState;
            if (state != null) {
                this.SortStrategy = state.SortStrategy;
                this.DisplayObjects = state.DisplayObjects;
            } else {
                return false;
            }
            
            return true;
        }

		internal bool DisplayObjects {
			get {
				SceneBooleanTraversal booleanTraversal = DataFacade.Traversal as SceneBooleanTraversal;
				return (booleanTraversal != null && booleanTraversal.SceneTraversalPolicy.DisplayObjects);
			}
			set {
				SceneBooleanTraversal booleanTraversal = DataFacade.Traversal as SceneBooleanTraversal;
				
				// Setting the current value is a no-op and raises no event.
				if (booleanTraversal == null || booleanTraversal.SceneTraversalPolicy.DisplayObjects == value)
				    return;
				
				booleanTraversal.SceneTraversalPolicy.DisplayObjects = value;
					
				// Raise the event
				RaiseDisplayObjectsChanged();
				// Reassigning the traversal makes the data facade rebuild with the changed policy.
				// The event is raised before that rebuild.
				DataFacade.Traversal = booleanTraversal;
			}
		}

		internal event EventHandler DisplayObjectsChanged;
		private void RaiseDisplayObjectsChanged()
		{
			DelegateCaller.Call(DisplayObjectsChanged, this, EventArgs.Empty);
		}

		internal SceneBooleanSortStrategy SortStrategy {
			get {
				SceneBooleanTraversal booleanTraversal = DataFacade.Traversal as SceneBooleanTraversal;
				// None is reported when the data source is not a scene boolean traversal.
				return booleanTraversal != null ? booleanTraversal.SceneTraversalPolicy.SortStrategy : SceneBooleanSortStrategy.None;
			}
			set {
				SceneBooleanTraversal booleanTraversal = DataFacade.Traversal as SceneBooleanTraversal;
				
				if (booleanTraversal == null || booleanTraversal.SceneTraversalPolicy.SortStrategy == value)
				    return;
				
				booleanTraversal.SceneTraversalPolicy.SortStrategy = value;
					
				// Raise the event
				RaiseSortStrategyChanged();
				DataFacade.Traversal = booleanTraversal;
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

		private void InitializeComponentLocal()
		{
			// Sends scene notifications to this control's data facade.
			mNotificationListener.SetTargetDataFacade(DataFacade);
			ShowHierarchyChanged += HandleShowHierarchyChanged;
			InitializeToolbars();
		}

		private void InitializeToolbars()
		{
			ViewSelectorToolBar.Hide();
			// Puts the selection and tools toolbars one after another to the right of the find
			// toolbar, which closes the gap left by the hidden view selector.
			SelectionToolBar.Location = new Point(FindToolBar.Location.X + FindToolBar.Width, FindToolBar.Location.Y);
			ToolsToolBar.Location = new Point(SelectionToolBar.Location.X + SelectionToolBar.Width, SelectionToolBar.Location.Y);
			FilterToolbar.Enabled = false;
			FilterToolbar.Visible = false;
		}

		internal override void InitializeToolStripContainerLayout()
		{
			ToolStripLayout = new ToolStripContainerLayout(mStripContainer);

			ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, FindToolBar);
			ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, SelectionToolBar);
			ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, ToolsToolBar);
			ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Left, 0, FilterToolbar);
		}

		internal override ExplorerTreeList CreateExplorerTreeList()
		{
			ExplorerTreeList tl = base.CreateExplorerTreeList();
			tl.NodeDefaultExpandState = new SceneBooleanExplorerExpandState(this);
			return tl;
		}

		private void HandleShowHierarchyChanged(object sender, ValueChangedEventArgs<bool> e)
		{
			// Keeps the traversal root hidden whenever ShowHierarchy changes.
			if (DataFacade != null)
				DataFacade.IncludeTraversalRoot = false;
		}

		protected override void Dispose(bool disposing)
		{
			// Null-checked and cleared so repeated Dispose calls do not dispose the listener
			// twice.
			if (mNotificationListener != null)
			{
				mNotificationListener.Dispose();
				mNotificationListener = null;
			}

			base.Dispose(disposing);
		}

		private SceneBooleanNotificationListener mNotificationListener = new SceneBooleanNotificationListener();

		private void InitializeComponent()
		{
		}
    }
}

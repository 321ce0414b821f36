/*
 * Specializes the rich crease explorer for the scene's creases. It exposes object-node display and
 * the sort strategy as properties backed by the policy of the data facade's SceneCreaseTraversal.
 * It builds the toolbars and their layout and saves or loads these settings through
 * SceneCreaseExplorerState. Changing either setting updates the policy, raises a change event, and
 * hands the traversal back to the data facade. Toolbar buttons and the toggle command listen to
 * DisplayObjectsChanged to refresh their enabled and checked states.
 */
using DevExpress.XtraEditors;
using MaxCreaseBindings;
using MaxCustomControls.BaseCreaseControls;
using CommandSystem = MaxCustomControls.CommandSystem;
using ManagedServices;

namespace MaxCustomControls.CreaseExplorerControls {
    /// <summary>
    /// A control for viewing scene crease data.
    /// </summary>
    public class SceneCreaseExplorerControl
        : RichCreaseExplorerControl {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SceneCreaseExplorerControl() {
            // Both constructors run the empty designer hook and then the local setup, which reads
            // the base class's DataFacade and FilterDescriptionRegistry.
            InitializeComponent();
            InitializeComponentLocal();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="aName"></param>
        /// <param name="aDataSource"></param>
        public SceneCreaseExplorerControl(string aName, ExplorerFramework.DataFacade aDataSource)
            : base(aName, aDataSource) {
            InitializeComponent();
            InitializeComponentLocal();
        }

        /// <summary>
        /// Create state object to match the current setup.
        /// </summary>
        protected override ExplorerCustomizationState CreateState() {
            // Passes the current number of visible columns as the state's column count.
            return new SceneCreaseExplorerState(TreeList.VisibleColumns.Count);
        }

        /// <summary>
        /// Saves the composite state of the control.
        /// </summary>
        public override ICustomizationState SaveState() {
            // The base fills in the common settings; this adds the sort strategy and object-node
            // display, read live from the traversal policy. If the base result is not a
            // SceneCreaseExplorerState, null is returned.
            SceneCreaseExplorerState customState = base.SaveState() as SceneCreaseExplorerState;
            if (customState != null) {
                customState.SortStrategy = SortStrategy;
                customState.DisplayObjects = DisplayObjects;
                return customState;
            }
            return null;
        }

        /// <summary>
        /// Loads the composite state.
        /// </summary>
        /// <param name="aState"></param>
        /// <returns></returns>
        public override bool LoadState(ICustomizationState aState) {
            // Base settings are applied first; a null state or a failed base load stops here with
            // false.
            if (aState == null || !base.LoadState(aState)) {
                return false;
            }

            SceneCreaseExplorerState state = aState as SceneCreaseExplorerState;
            if (state != null) {
                // Each assignment goes through the property setter, so an unchanged value is
                // skipped and a changed one raises its event and reassigns the traversal; two
                // changes here mean two reassignments.
                SortStrategy = state.SortStrategy;
                DisplayObjects = state.DisplayObjects;
            }
            else {
                // Returns false for a state of another type, even though the base settings have
                // already been applied.
                return false;
            }

            return true;
        }

        /// <summary>
        /// DisplayObjects accessor.
        /// </summary>
        /// <remarks>
        /// Assign true to show object nodes in the control.
        /// </remarks>
        internal bool DisplayObjects {
            get {
                // Reads false when the data facade's traversal is not a SceneCreaseTraversal,
                // since there is then no scene policy to ask.
                SceneCreaseTraversal traversal = DataFacade.Traversal as SceneCreaseTraversal;
                return traversal != null && traversal.SceneTraversalPolicy.DisplayObjects;
            }

            set {
                SceneCreaseTraversal traversal = DataFacade.Traversal as SceneCreaseTraversal;
                // With no scene policy, or with the value already set, return before raising the
                // event, so listeners only hear about real changes.
                if (traversal == null || traversal.SceneTraversalPolicy.DisplayObjects == value) {
                    return;
                }

                traversal.SceneTraversalPolicy.DisplayObjects = value;

                // Raised before the traversal goes back to the data facade, so the toggle's
                // checked state and the sort buttons' enabled state update first. Reassigning the
                // same traversal object is the same idiom the column press state uses to force a
                // view change.
                RaiseDisplayObjectsChanged();
                DataFacade.Traversal = traversal;
            }
        }

        /// <summary>
        /// Event raised when the DisplayObjects changed.
        /// </summary>
        internal event System.EventHandler DisplayObjectsChanged;

        /// <summary>
        /// Raise the DisplayObjectsChanged event.
        /// </summary>
        private void RaiseDisplayObjectsChanged() {
            CSharpUtilities.DelegateCaller.Call(DisplayObjectsChanged, this, System.EventArgs.Empty);
        }

        /// <summary>
        /// SortStrategy accessor.
        /// </summary>
        internal SceneCreaseSortStrategy SortStrategy {
            get {
                SceneCreaseTraversal traversal = DataFacade.Traversal as SceneCreaseTraversal;
                // With no scene traversal, falls back to SortByCrease, the same default used when
                // a saved strategy name fails to parse.
                if (traversal != null)
                    return traversal.SceneTraversalPolicy.SortStrategy;
                else
                    return SceneCreaseSortStrategy.SortByCrease;
            }

            set {
                SceneCreaseTraversal traversal = DataFacade.Traversal as SceneCreaseTraversal;
                // Same guard as DisplayObjects: with no scene traversal or no change, no event
                // fires and nothing is reassigned.
                if (traversal == null || traversal.SceneTraversalPolicy.SortStrategy == value) {
                    return;
                }

                traversal.SceneTraversalPolicy.SortStrategy = value;

                RaiseSortStrategyChanged();
                DataFacade.Traversal = traversal;
            }
        }

        /// <summary>
        /// Event raised when the SortStrategy changed.
        /// </summary>
        internal event System.EventHandler SortStrategyChanged;

        /// <summary>
        /// Raise the SortStrategyChanged event.
        /// </summary>
        private void RaiseSortStrategyChanged() {
            CSharpUtilities.DelegateCaller.Call(SortStrategyChanged, this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Create a filter description registry for this type of control.
        /// </summary>
        internal override FilterDescriptionRegistry CreateFilterDescriptionRegistry() {
            // InitializeComponentLocal and InitializeToolbars cast FilterDescriptionRegistry back
            // to this type and skip filter setup when the cast fails.
            return new SceneCreaseExplorerFilterRegistry();
        }

        /// <summary>
        /// Custom initialization routine for the component.
        /// </summary>
        private void InitializeComponentLocal() {
            // The listener comes from its field initializer, which in C# runs before any
            // constructor body, so it already exists here.
            mNotificationListener.SetTargetDataFacade(DataFacade);

            ShowHierarchyChanged += HandleShowHierarchyChanged;

            SceneCreaseExplorerFilterRegistry registry = FilterDescriptionRegistry as SceneCreaseExplorerFilterRegistry;
            if (registry != null) {
                // Create the command tables for setting up filter buttons in the toolbar and menus.
                if (registry.VertexCreasesFilter != null) {
                    // A filter missing from the registry leaves its command field null, and its
                    // accessor then returns null.
                    mToggleFilterVertexCreasesCommand = CommandSystem.ToggleFilterCommandCreator.Create(registry.VertexCreasesFilter);
                }

                if (registry.EdgeCreasesFilter != null) {
                    mToggleFilterEdgeCreasesCommand = CommandSystem.ToggleFilterCommandCreator.Create(registry.EdgeCreasesFilter);
                }
            }

            InitializeToolbars();
        }

        /// <summary>
        /// Initialize the toolbars added by this control.
        /// </summary>
        private void InitializeToolbars() {
            // The view selector toolbar does not apply here.
            ViewSelectorToolBar.Hide();

            // Position the selection and tools toolbars after the find toolbar.
            SelectionToolBar.Location = new System.Drawing.Point(FindToolBar.Location.X + FindToolBar.Width, FindToolBar.Location.Y);
            // Each toolbar starts at the right edge of the one before it. For example, a find
            // toolbar at X 0 and 200 wide puts selection at 200, and a 150-wide selection toolbar
            // puts tools at 350, all on the find toolbar's row.
            ToolsToolBar.Location = new System.Drawing.Point(SelectionToolBar.Location.X + SelectionToolBar.Width, SelectionToolBar.Location.Y);

            // Set up the column filter toolbar. 
            SceneCreaseExplorerFilterRegistry filterRegistry = FilterDescriptionRegistry as SceneCreaseExplorerFilterRegistry;
            // The two filter buttons come first on the left toolbar, followed by the object
            // toggle, a separator and the two sort buttons.
            if (filterRegistry != null) {
                FilterToolbar.AddFilterButton(filterRegistry.VertexCreasesFilter);
                FilterToolbar.AddFilterButton(filterRegistry.EdgeCreasesFilter);
            }

            // Add button for toggling drawing of object nodes.
            FilterToolbar.AddCommandButton(ToggleDisplayObjectsCommand.Create(),
                MaxColorManager.Instance.AppColorTheme ==
                    MaxColorManager.ColorTheme.Light
                    ? MaxCustomControlResources.ToggleDisplayObjectsIconLight.GetDPIAwareImage()
                    : MaxCustomControlResources.ToggleDisplayObjectsIconDark.GetDPIAwareImage());

            // Separator.
            FilterToolbar.AddSeparator();

            // Icons are chosen once from the color theme during setup. These buttons get their own
            // command instances, not the ones held by SceneCreaseExplorerCommandTable.
            CommandSystem.CommandToolStripButton sortByObjectBtn = FilterToolbar.AddCommandButton(ChangeSortStrategyCommand.Create(
                MaxCustomControlResources.SortByObjectText,
                SceneCreaseSortStrategy.SortByObject),
                MaxColorManager.Instance.AppColorTheme ==
                    MaxColorManager.ColorTheme.Light
                    ? MaxCustomControlResources.SortByObjectIconLight.GetDPIAwareImage()
                    : MaxCustomControlResources.SortByObjectIconDark.GetDPIAwareImage());
            // Hooked to DisplayObjectsChanged so each sort button re-checks whether it is enabled
            // whenever object nodes are shown or hidden.
            DisplayObjectsChanged += sortByObjectBtn.UpdateEnabledStatus;

            CommandSystem.CommandToolStripButton sortByCreaseBtn = FilterToolbar.AddCommandButton(ChangeSortStrategyCommand.Create(
                MaxCustomControlResources.SortByCreaseText,
                SceneCreaseSortStrategy.SortByCrease),
                MaxColorManager.Instance.AppColorTheme ==
                    MaxColorManager.ColorTheme.Light
                    ? MaxCustomControlResources.SortByCreaseIconLight.GetDPIAwareImage()
                    : MaxCustomControlResources.SortByCreaseIconDark.GetDPIAwareImage());
            DisplayObjectsChanged += sortByCreaseBtn.UpdateEnabledStatus;

            // Selection Toolbar
            SelectionToolBar.InsertCommandButton(0,
                MaxCustomControls.BaseCreaseControls.SelectAllCreasesCommand.Create(),
                MaxColorManager.Instance.AppColorTheme ==
                    MaxColorManager.ColorTheme.Light
                    ? MaxCustomControlResources.SelectAllCreasesIconLight.GetDPIAwareIcon().ToBitmap()
                    : MaxCustomControlResources.SelectAllCreasesIconDark.GetDPIAwareIcon().ToBitmap());
        }

        /// <summary>
        /// Initialize the tool strip layout.
        /// </summary>
        internal override void InitializeToolStripContainerLayout() {
            // Find, selection and tools share top row 0 in that order; the filter toolbar is
            // docked on the left.
            ToolStripLayout = new ToolStripContainerLayout(mStripContainer);
            // Row 1
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, FindToolBar);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, SelectionToolBar);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, ToolsToolBar);

            // Left
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Left, 0, FilterToolbar);
        }

        #region Commands.
        internal ExplorerFramework.Command ToggleFilterVertexCreasesCommand {
            get {
                return mToggleFilterVertexCreasesCommand;
            }
        }

        internal ExplorerFramework.Command ToggleFilterEdgeCreasesCommand {
            get {
                return mToggleFilterEdgeCreasesCommand;
            }
        }
        #endregion

        /// <summary>
        /// Create an explorer tree list with a specialized expand state. 
        /// </summary>
        internal override ExplorerTreeList CreateExplorerTreeList() {
            // Keeps the base list but replaces its default expand state with one that refers back
            // to this control.
            ExplorerTreeList list = base.CreateExplorerTreeList();

            // Use a custom expand state.
            list.NodeDefaultExpandState = new SceneCreaseExplorerExpandState(this);

            return list;
        }

        /// <summary>
        /// Ensure that the data facade include root is false.
        /// </summary>
        private void HandleShowHierarchyChanged(object sender, CSharpUtilities.ValueChangedEventArgs<bool> e) {
            // The root cannot be visible.
            if (DataFacade != null) {
                // Runs on every ShowHierarchy change, so the traversal root stays excluded whether
                // the hierarchy is turned on or off.
                DataFacade.IncludeTraversalRoot = false;
            }
        }

        /// <summary>
        /// The dispose routine.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // The listener is disposed before the base and set to null, so a second Dispose call
            // skips it.
            if (mNotificationListener != null) {
                mNotificationListener.Dispose();
                mNotificationListener = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the component.
        /// </summary>
        private void InitializeComponent() {
        }

        private ExplorerFramework.Command mToggleFilterVertexCreasesCommand;
        private ExplorerFramework.Command mToggleFilterEdgeCreasesCommand;

        /// <summary>
        /// A class that listens for notifications affecting the main data facade.
        /// </summary>
        private SceneCreaseNotificationListener mNotificationListener = new SceneCreaseNotificationListener();
    }
}

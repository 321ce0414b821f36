/*
 * Explorer panel for materials and maps, built like the rich boolean and crease panels: a filter
 * toolbar over the material filters, header sorting through MaterialTreeListHandler, and the
 * thumbnail settings (DisplayThumbnail, ThumbnailType). Whether empty map slots are listed, whether
 * object nodes are shown and how objects and materials are sorted live in the policies of the
 * facade's material traversal; changing one updates the policy, raises its change event (the
 * checkable commands listen to these) and assigns the traversal again so the facade lists the rows
 * anew. SaveState and LoadState carry all of these plus the filter buttons and toolbar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CSharpUtilities;
using ExplorerFramework;
using MaxMaterialBindings;
using MaxCustomControls.MaterialExplorerControls;

namespace MaxCustomControls.BaseMaterialControls
{
    /// <summary>
    /// Material and map explorer panel; when a base constructor calls the virtual factories
    /// overridden below, they build the material tree list and the material filter registry before
    /// this class's constructor bodies run.
    /// </summary>
    public class RichMaterialExplorerControl : ExplorerControl
    {
        /// <summary>
        /// Chains to the base default constructor, which supplies an empty name and a new
        /// DataFacade, so DataFacade is set by the time InitializeComponentLocal runs.
        /// </summary>
        public RichMaterialExplorerControl()
        {
            InitializeComponentLocal();
        }

        public RichMaterialExplorerControl(string aName, DataFacade aDataSource)
            : base(aName, aDataSource)
        {
            InitializeComponentLocal();
        }

        /// <summary>
        /// Runs after the base constructor, so the tree list, the filter registry and the facade
        /// exist; it adds the filter toolbar and the initial icon size on top of them.
        /// </summary>
        private void InitializeComponentLocal()
        {
            if (DataFacade != null)
            {
                DataFacade.IncludeFilteredParents = true;
            }
            // The toolbar is built from the registry and then emptied, so the buttons it holds
            // afterwards are exactly the ones the loop below adds, one per registered filter
            // description in the registry's order.
            mFilterToolbar = new FilterToolbar(FilterDescriptionRegistry);
            mFilterToolbar.GripStyle = ToolStripGripStyle.Hidden;
            mFilterToolbar.Items.Clear();
            // The toolbar's commands act on this control.
            mFilterToolbar.Explorer = this;
            foreach (var pair in FilterDescriptionRegistry)
            {
                mFilterToolbar.AddFilterButton(pair.Value);
            }
            // mDisplayThumbnail starts false, so the first size applied is 16 by 16.
            ApplyThumbnailSize();
        }

        internal override ExplorerTreeList CreateExplorerTreeList()
        {
            return new MaterialExplorerTreeList();
        }

        internal override FilterDescriptionRegistry CreateFilterDescriptionRegistry()
        {
            return new MaterialFilterDescriptionRegistry();
        }

        /// <summary>
        /// The base call must come first, because it creates ToolStripLayout and places the top
        /// strips; the filter toolbar then goes to the left panel, which the Hide Filters button
        /// hides.
        /// </summary>
        internal override void InitializeToolStripContainerLayout()
        {
            base.InitializeToolStripContainerLayout();
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Left, 0, mFilterToolbar);
        }

        internal FilterToolbar FilterToolbar
        {
            get { return mFilterToolbar; }
        }

        #region Thumbnails

        internal ThumbnailIconType ThumbnailType
        {
            get { return mThumbnailType; }
            // Setting the current value does nothing; otherwise the icon size is reapplied before
            // listeners hear of the change, so a handler that reads TreeList.IconSize sees the new
            // size.
            set
            {
                if (mThumbnailType == value)
                {
                    return;
                }
                mThumbnailType = value;
                ApplyThumbnailSize();
                DelegateCaller.Call(ThumbnailIconTypeChanged, this, EventArgs.Empty);
            }
        }

        internal event EventHandler ThumbnailIconTypeChanged;

        internal bool DisplayThumbnail
        {
            get { return mDisplayThumbnail; }
            // Same pattern as ThumbnailType: no work for an unchanged value, size first, then the
            // event.
            set
            {
                if (mDisplayThumbnail == value)
                {
                    return;
                }
                mDisplayThumbnail = value;
                ApplyThumbnailSize();
                DelegateCaller.Call(DisplayThumbnailChanged, this, EventArgs.Empty);
            }
        }

        internal event EventHandler DisplayThumbnailChanged;

        private void ApplyThumbnailSize()
        {
            // Thumbnails off gives 16 whatever the type; on with ThumbnailLarge gives 64; on with
            // any other type gives 32.
            int size = !mDisplayThumbnail ? 16 : mThumbnailType == ThumbnailIconType.ThumbnailLarge ? 64 : 32;
            TreeList.IconSize = new Size(size, size);
        }

        #endregion

        #region Traversal options

        internal bool DisplayEmptyMaps
        {
            // Reads false when the facade's traversal is not a BaseMaterialTraversal, so the
            // command bound to this shows unchecked there.
            get
            {
                BaseMaterialTraversal traversal = DataFacade.Traversal as BaseMaterialTraversal;
                return traversal != null && traversal.TraversalPolicy.TraversalEmptyMaps;
            }
            set
            {
                BaseMaterialTraversal traversal = DataFacade.Traversal as BaseMaterialTraversal;
                // Without a material traversal, or when the value is unchanged, nothing is set, no
                // event is raised and the rows are not rebuilt.
                if (traversal == null || traversal.TraversalPolicy.TraversalEmptyMaps == value)
                {
                    return;
                }
                // The policy is changed on the traversal the facade already holds; the event fires
                // before the facade gets the traversal again, so listeners reading
                // DisplayEmptyMaps already see the new value while the rows are still the old
                // ones.
                traversal.TraversalPolicy.TraversalEmptyMaps = value;
                DelegateCaller.Call(DisplayEmptyMapsChanged, this, EventArgs.Empty);
                // Assigning the same traversal object back is what makes the facade list the rows
                // anew under the changed policy.
                DataFacade.Traversal = traversal;
            }
        }

        internal event EventHandler DisplayEmptyMapsChanged;

        internal bool DisplayObjects
        {
            // Only a SceneMaterialTraversal has object nodes; any other traversal reads as false.
            get
            {
                SceneMaterialTraversal traversal = DataFacade.Traversal as SceneMaterialTraversal;
                return traversal != null && traversal.SceneTraversalPolicy.DisplayObjects;
            }
            set
            {
                // Same steps as DisplayEmptyMaps: skip when there is no scene traversal or no
                // change, else update the policy, notify, then reassign the traversal.
                SceneMaterialTraversal traversal = DataFacade.Traversal as SceneMaterialTraversal;
                if (traversal == null || traversal.SceneTraversalPolicy.DisplayObjects == value)
                {
                    return;
                }
                traversal.SceneTraversalPolicy.DisplayObjects = value;
                DelegateCaller.Call(DisplayObjectsChanged, this, EventArgs.Empty);
                DataFacade.Traversal = traversal;
            }
        }

        internal event EventHandler DisplayObjectsChanged;

        internal SceneMaterialSortStrategy SortStrategy
        {
            get
            {
                SceneMaterialTraversal traversal = DataFacade.Traversal as SceneMaterialTraversal;
                // Without a scene traversal the reported strategy is ByMaterial, although nothing
                // is stored.
                return traversal != null ? traversal.SceneTraversalPolicy.SortStrategy : SceneMaterialSortStrategy.ByMaterial;
            }
            set
            {
                // Skipped on any other traversal or an unchanged value; otherwise it follows the
                // policy, event, reassign order used above.
                SceneMaterialTraversal traversal = DataFacade.Traversal as SceneMaterialTraversal;
                if (traversal == null || traversal.SceneTraversalPolicy.SortStrategy == value)
                {
                    return;
                }
                traversal.SceneTraversalPolicy.SortStrategy = value;
                DelegateCaller.Call(SortStrategyChanged, this, EventArgs.Empty);
                DataFacade.Traversal = traversal;
            }
        }

        internal event EventHandler SortStrategyChanged;

        #endregion

        #region State

        /// <summary>
        /// The base SaveState calls this to get the state object, so every state saved here is a
        /// SceneMaterialExplorerState sized by the visible column count.
        /// </summary>
        protected override ExplorerCustomizationState CreateState()
        {
            return new SceneMaterialExplorerState(TreeList.VisibleColumns.Count);
        }

        public override ICustomizationState SaveState()
        {
            // The cast needs the object made by CreateState to be a
            // RichMaterialExplorerControlState; when it is not, nothing is saved and null is
            // returned.
            RichMaterialExplorerControlState state = base.SaveState() as RichMaterialExplorerControlState;
            if (state == null)
            {
                return null;
            }
            state.ThumbnailType = ThumbnailType;
            state.DisplayThumbnail = DisplayThumbnail;
            // Read through the property, so a facade without a material traversal saves false.
            state.TraversalEmptyMaps = DisplayEmptyMaps;
            state.FilterStates = mFilterToolbar.SaveFilterButtonStates();
            state.FilterToolbarState = SaveToolbarState(mFilterToolbar);
            SceneMaterialExplorerState sceneState = state as SceneMaterialExplorerState;
            if (sceneState != null)
            {
                // Sort strategy and object display are kept only in the scene state type.
                sceneState.SortStrategy = SortStrategy;
                sceneState.DisplayObjects = DisplayObjects;
            }
            return state;
        }

        public override bool LoadState(ICustomizationState aState)
        {
            RichMaterialExplorerControlState state = aState as RichMaterialExplorerControlState;
            // Returns false on a state of another type or when the base refuses the state; in the
            // second case the material settings below stay untouched.
            if (state == null || !base.LoadState(aState))
            {
                return false;
            }
            // The base LoadState has already applied columns, options and all toolbar
            // visibilities, the filter toolbar included through LoadAllToolbarStates below.
            ThumbnailType = state.ThumbnailType;
            DisplayThumbnail = state.DisplayThumbnail;
            // Each traversal setter below may reassign the facade's traversal and rebuild the
            // rows; unchanged values cost nothing.
            DisplayEmptyMaps = state.TraversalEmptyMaps;
            // A state with no saved filter states leaves the filter buttons as they are.
            if (state.FilterStates != null)
            {
                mFilterToolbar.LoadFilterButtonStates(state.FilterStates);
            }
            SceneMaterialExplorerState sceneState = state as SceneMaterialExplorerState;
            if (sceneState != null)
            {
                SortStrategy = sceneState.SortStrategy;
                DisplayObjects = sceneState.DisplayObjects;
            }
            // Raised even when nothing changed, so listeners of SelectOptionsChanged refresh after
            // any load.
            RaiseSelectOptionsChanged();
            return true;
        }

        /// <summary>
        /// Called from the base LoadState; the base part ensures the tool strip layout exists and
        /// sets the top strips' visibility before the filter toolbar's visibility is applied.
        /// </summary>
        internal override void LoadAllToolbarStates(ICustomizationState iState)
        {
            base.LoadAllToolbarStates(iState);
            RichMaterialExplorerControlState state = iState as RichMaterialExplorerControlState;
            if (state != null)
            {
                LoadToolbarState(mFilterToolbar, state.FilterToolbarState);
            }
        }

        #endregion

        /// <summary>Material tree list: header sorting through MaterialTreeListHandler.</summary>
        private sealed class MaterialExplorerTreeList : ExplorerTreeList
        {
            /// <summary>
            /// Gives this tree list a MaterialTreeListHandler in place of the default handler.
            /// </summary>
            internal override MaxTreeListHandler CreateMaxTreeListHandler()
            {
                return new MaterialTreeListHandler(this);
            }
        }

        private FilterToolbar mFilterToolbar;
        /// <summary>
        /// Starts small with thumbnails off, which ApplyThumbnailSize turns into 16-pixel icons.
        /// </summary>
        private ThumbnailIconType mThumbnailType = ThumbnailIconType.ThumbnailSmall;
        private bool mDisplayThumbnail;
    }
}

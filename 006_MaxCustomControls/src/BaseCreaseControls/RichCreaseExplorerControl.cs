/*
 * Explorer panel that lists crease items in a tree grid with thumbnail row icons, a filter toolbar
 * and batch renaming. Setup turns off filtered-parent inclusion on the data facade, builds the
 * filter toolbar and thumbnail icons, connects a numeric suffix batch handler to the name
 * property, and hides the layer buttons inherited from the base explorer. CreateState returns a
 * RichCreaseExplorerControlState, and SaveState relies on that type to add the filter button
 * states and the toolbar layout. LoadState restores the filter buttons, and LoadAllToolbarStates
 * restores the toolbar layout. The vertex and edge crease display flags are stored on the current
 * traversal's policy, and each setter raises its own change event.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using CSharpUtilities;
using DevExpress.XtraTreeList.Columns;
using ExplorerFramework;
using MaxCreaseBindings;

namespace MaxCustomControls.BaseCreaseControls
{
    public class RichCreaseExplorerControl : ExplorerControl
    {
        private FilterToolbar    mFilterToolbar;

        /// <summary>
        /// Created with the control and kept for its lifetime; it watches only the name property
        /// registered in InitializeComponentLocal, so edits to other cells pass through it
        /// unchanged.
        /// </summary>
        private readonly NumericSuffixBatchHandler mBatchHandler = new NumericSuffixBatchHandler();

        #region Initializing and Disposing

        public RichCreaseExplorerControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent in both constructors, so the tree list and base
            // buttons exist before they are configured.
            InitializeComponentLocal();
        }

        public RichCreaseExplorerControl(string aName, DataFacade aDataSource)
            : base(aName, aDataSource)
        {
            InitializeComponent();
            InitializeComponentLocal();
        }

        #endregion

        #region Component Overrides/Initialization

        /// <summary>
        /// The filter toolbar is created before the batch handler is wired. Both constructors use
        /// this method, so a designer-built control and a named, data-bound control are set up the
        /// same way.
        /// </summary>
        private void InitializeComponentLocal()
        {
            if ( DataFacade != null )
            {
                DataFacade.IncludeFilteredParents = false;
            }

            InitializeFilterToolbar();
            InitializeThumbnailControl();

            // Finds the item property whose name matches NameProperty's name. This descriptor is
            // the only one the batch handler acts on.
            if ( DataFacade != null )
            {
                var nameProperty = DataFacade.GetItemProperties().Find(NameProperty.GetName(), false);

                mBatchHandler.RegisterProperty(nameProperty);
            }
            // Every cell edit is routed to the batch handler, which decides from the registered
            // property whether the edit applies to it.
            this.ExplorerCellValueChanged += mBatchHandler.HandleExplorerCellValueChanged;

            // Each layer-related button is both disabled and hidden, so it can neither be seen nor
            // invoked in this explorer.
            this.CreateLayerButton.Enabled = false;
            this.CreateLayerButton.Visible = false;
            this.PickParentButton.Enabled = false;
            this.PickParentButton.Visible = false;
            this.SelectChildrenButton.Enabled = false;
            this.SelectChildrenButton.Visible = false;
            this.MakeSelectedLayerActiveButton.Enabled = false;
            this.MakeSelectedLayerActiveButton.Visible = false;
            this.AddToActiveLayerButton.Enabled = false;
            this.AddToActiveLayerButton.Visible = false;
        }

        internal override ExplorerTreeList CreateExplorerTreeList()
        {
            return new CreaseExplorerTreeList();
        }

        /// <summary>
        /// Only the setter is overridden. After the base stores the handler, quick find is pointed
        /// at the name property. A null handler is stored and left without a matched property.
        /// </summary>
        public override QuickRegexFindHandler FindHandler
        {
            set
            {
                base.FindHandler = value;

                if (FindHandler != null)
                {
                    FindHandler.MatchedProperty = NameProperty.Create();
                }
            }
        }

        protected override ExplorerCustomizationState CreateState()
        {
            // The state is sized to the visible column count. Its type is what lets SaveState and
            // LoadState handle the filter data.
            return new RichCreaseExplorerControlState(TreeList.VisibleColumns.Count);
        }

        /// <summary>
        /// Returns null whenever the base result is not a RichCreaseExplorerControlState, so a
        /// caller never receives a state that is missing the filter data.
        /// </summary>
        public override ICustomizationState SaveState()
        {
            ExplorerCustomizationState    vResult = base.SaveState() as ExplorerCustomizationState;

            if ( vResult is RichCreaseExplorerControlState vRichResult )
            {
                // Save the state of the filters
                vRichResult.FilterStates = FilterToolbar.SaveFilterButtonStates();

                // Captures the toolbar layout separately from the on/off states of its filter
                // buttons.
                vRichResult.FilterToolbarState = SaveToolbarState( FilterToolbar );

                return vRichResult;
            }
            return null;
        }

        /// <summary>
        /// Returns false for a null state, a base load failure, or a state of another type; filter
        /// buttons are restored only in the success path. The toolbar layout is not restored here
        /// but in LoadAllToolbarStates.
        /// </summary>
        public override bool LoadState(ICustomizationState aState)
        {
            if ( aState == null || !base.LoadState(aState) )
            {
                return false;
            }

            var vRichState = aState as RichCreaseExplorerControlState;

            if ( vRichState != null )
            {
                // Load the state of the filters
                FilterToolbar.LoadFilterButtonStates(vRichState.FilterStates);
            }
            else
            {
                return false;
            }

            // Raised only after the base state and the filter buttons are both restored, so
            // listeners see the complete loaded selection options.
            RaiseSelectOptionsChanged();

            return true;
        }

        /// <summary>
        /// The base toolbars are restored first. The filter toolbar follows only when the state
        /// carries filter data.
        /// </summary>
        internal override void LoadAllToolbarStates(ICustomizationState iState)
        {
            base.LoadAllToolbarStates(iState);

            RichCreaseExplorerControlState vState = iState as RichCreaseExplorerControlState;

            //if any of the states is null then leave now...
            if ( vState == null )
                return;

            LoadToolbarState( FilterToolbar, vState.FilterToolbarState );
        }

        internal bool DisplayThumbnail
        {
            get
            {
                // True as long as the row icon property is the thumbnail type that
                // InitializeThumbnailControl installs.
                return (RowIconProperty is ThumbnailIconProperty);
            }
            set
            {
                // Nothing yet....
            }
        }

        void InitializeThumbnailControl()
        {
            var vProperty = new ThumbnailIconProperty();
            RowIconProperty = vProperty;
            // Rows are sized to the thumbnail property's current icon size, so the images fit the
            // row height.
            TreeList.IconSize = vProperty.GetCurrentIconSize();
            //NOTE: need to set this to some size that wouldn't show dotted borders
            //      around the outside of the image on the Checkbox cell
            TreeList.SelectImageSize = new Size(0, 0);
        }

        internal FilterToolbar FilterToolbar
        {
            get
            {
                return mFilterToolbar;
            }
        }

        internal override FilterDescriptionRegistry CreateFilterDescriptionRegistry()
        {
            return new CreaseFilterDescriptionRegistry();
        }

        protected virtual void InitializeFilterToolbar()
        {
            // The toolbar is built from this explorer's filter description registry and emptied of
            // any default items. It is then bound back to this explorer so its buttons act on this
            // control.
            mFilterToolbar = new FilterToolbar(FilterDescriptionRegistry);

            mFilterToolbar.GripStyle = ToolStripGripStyle.Hidden;
            mFilterToolbar.Items.Clear();

            mFilterToolbar.Explorer = this;
        }

        /// <summary>
        /// Reads and writes the flag on the traversal policy. The getter returns false when the
        /// facade's traversal is not a BaseCreaseTraversal. The setter does nothing in that case or
        /// when the value is unchanged, so the change event fires only on a real change.
        /// </summary>
        internal bool DisplayVertexCreases
        {
            get
            {
                BaseCreaseTraversal vCurrentTraversal = DataFacade.Traversal as BaseCreaseTraversal;

                return vCurrentTraversal != null && vCurrentTraversal.TraversalPolicy.TraversalDisplayVertexCreases;
            }
            set
            {
                BaseCreaseTraversal vCurrentTraversal = DataFacade.Traversal as BaseCreaseTraversal;

                if ( vCurrentTraversal == null || vCurrentTraversal.TraversalPolicy.TraversalDisplayVertexCreases == value )
                    return;

                vCurrentTraversal.TraversalPolicy.TraversalDisplayVertexCreases = value;

                // Listeners are notified before the traversal is handed back to the facade.
                RaiseDisplayVertexCreasesChanged();

                // The policy was changed in place, so the same traversal object is assigned back;
                // this assignment is how the facade receives the change.
                DataFacade.Traversal = vCurrentTraversal;
            }
        }

        internal event EventHandler DisplayVertexCreasesChanged;

        void RaiseDisplayVertexCreasesChanged()
        {
            // ToggleDisplayVertexCreasesCommand subscribes to this event to refresh its checked
            // state.
            DelegateCaller.Call(DisplayVertexCreasesChanged, this, EventArgs.Empty);
        }

        /// <summary>
        /// Works like DisplayVertexCreases, but on the edge crease flag and its own change event.
        /// </summary>
        internal bool DisplayEdgeCreases
        {
            get
            {
                BaseCreaseTraversal vCurrentTraversal = DataFacade.Traversal as BaseCreaseTraversal;

                return vCurrentTraversal != null && vCurrentTraversal.TraversalPolicy.TraversalDisplayEdgeCreases;
            }
            set
            {
                BaseCreaseTraversal vCurrentTraversal = DataFacade.Traversal as BaseCreaseTraversal;

                if ( vCurrentTraversal == null || vCurrentTraversal.TraversalPolicy.TraversalDisplayEdgeCreases == value )
                    return;

                vCurrentTraversal.TraversalPolicy.TraversalDisplayEdgeCreases = value;

                RaiseDisplayEdgeCreasesChanged();

                DataFacade.Traversal = vCurrentTraversal;
            }
        }

        internal event EventHandler DisplayEdgeCreasesChanged;

        void RaiseDisplayEdgeCreasesChanged()
        {
            DelegateCaller.Call(DisplayEdgeCreasesChanged, this, EventArgs.Empty);
        }
        #endregion

        #region Overridden Miscellaneous Explorer Methods

        public override void UpdateColors()
        {
            base.UpdateColors();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

    }
}

/*
 * Explorer panel that lists boolean operands, using BooleanExplorerTreeList for sorting and the
 * same filter toolbar, thumbnail and batch-rename setup as the crease explorer. Setup also turns
 * off sorting on the Name, Disable, OperationType, OperationOption, Solo and OSDIterations
 * columns. CreateState returns a RichBooleanExplorerControlState, which SaveState needs in order
 * to add the filter button states and the toolbar layout. LoadState restores the filter buttons,
 * and LoadAllToolbarStates restores the toolbar layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ExplorerFramework;
using MaxBooleanBindings;

namespace MaxCustomControls.BaseBooleanControls
{
    public class RichBooleanExplorerControl : ExplorerControl
    {
        private FilterToolbar mFilterToolbar;

        /// <summary>
        /// Shared for the control's lifetime; it acts only on the name property registered during
        /// setup.
        /// </summary>
        private readonly NumericSuffixBatchHandler mBatchHandler = new NumericSuffixBatchHandler();

        #region Initializing and Disposing

        public RichBooleanExplorerControl()
        {
            InitializeComponent();
            InitializeComponentLocal();
        }

        public RichBooleanExplorerControl(string aName, DataFacade aDataSource)
            : base(aName, aDataSource)
        {
            InitializeComponent();
            InitializeComponentLocal();
        }
        
        #endregion
        #region Component Overrides/Initialization

        /// <summary>
        /// The filter toolbar and thumbnail icons are set up first, then the rename handler is
        /// wired, the layer buttons are hidden, and sorting is turned off on several columns.
        /// </summary>
        private void InitializeComponentLocal()
        {
            if ( DataFacade != null )
            {
                DataFacade.IncludeFilteredParents = false;
            }
            InitializeFilterToolbar();
            InitializeThumbnailControl();

            // Finds the item property whose name matches NameProperty's name, so batch renaming
            // applies only to the Name column.
            if ( DataFacade != null )
            {
                var nameProperty = DataFacade.GetItemProperties().Find(NameProperty.GetName(), false);

                mBatchHandler.RegisterProperty(nameProperty);
            }
            this.ExplorerCellValueChanged += mBatchHandler.HandleExplorerCellValueChanged;

            // Layer buttons are disabled as well as hidden, so they cannot be triggered in this
            // explorer.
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

            // Each column is looked up by field name and skipped if absent. With AllowSort false,
            // BooleanColumnPressedState returns before changing any sort, so clicking these
            // headers has no effect.
            var vNameColumn = TreeList.Columns["Name"];
            
            if (vNameColumn != null)
            {
               vNameColumn.OptionsColumn.AllowSort = false;
            }  

            var vDisableColumn = TreeList.Columns["Disable"];
            
            if (vDisableColumn != null)
            {
               vDisableColumn.OptionsColumn.AllowSort = false;
            }

            var vOperationColumn = TreeList.Columns["OperationType"];
            
            if (vOperationColumn != null)
            {
               vOperationColumn.OptionsColumn.AllowSort = false;
            }

            var vOperationOptionColumn = TreeList.Columns["OperationOption"];
            
            if (vOperationOptionColumn != null)
            {
               vOperationOptionColumn.OptionsColumn.AllowSort = false;
            }

            var vSolo = TreeList.Columns["Solo"];
            
            if (vSolo != null)
            {
               vSolo.OptionsColumn.AllowSort = false;
            }

            var vIteration = TreeList.Columns["OSDIterations"];
            
            if (vIteration != null)
            {
               vIteration.OptionsColumn.AllowSort = false;
            }
        }

        internal override ExplorerTreeList CreateExplorerTreeList()
        {
            // Supplies the tree list with the custom visibility handling and header sorting for
            // this explorer.
            return new BooleanExplorerTreeList();
        }

        /// <summary>
        /// Only the setter is overridden. After the base stores the handler, quick find is matched
        /// against the name property; a null handler gets no matched property.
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
            // The state is sized to the visible column count and has the type that SaveState and
            // LoadState test for.
            return new RichBooleanExplorerControlState(TreeList.VisibleColumns.Count);
        }

        /// <summary>
        /// Returns null when the base does not produce a RichBooleanExplorerControlState. Otherwise
        /// it adds the filter button states and the toolbar layout to that state.
        /// </summary>
        public override ICustomizationState SaveState()
        {
            RichBooleanExplorerControlState vResult = base.SaveState() as RichBooleanExplorerControlState;

            if (vResult != null)
            {
                // Save the state of the filters
                vResult.FilterStates = FilterToolbar.SaveFilterButtonStates();

                vResult.FilterToolbarState = SaveToolbarState(FilterToolbar);

                return vResult;
            }
            return null;
        }

        /// <summary>
        /// Returns false for a null state, a base load failure, or a state of another type.
        /// SelectOptionsChanged is raised only after the filter buttons have been restored.
        /// </summary>
        public override bool LoadState(ICustomizationState aState)
        {
            if (aState == null || !base.LoadState(aState))
            {
                return false;
            }

            var vRichState = aState as RichBooleanExplorerControlState;

            if (vRichState != null)
            {
                // Load the state of the filters
                FilterToolbar.LoadFilterButtonStates(vRichState.FilterStates);
            }
            else
            {
                return false;
            }

            RaiseSelectOptionsChanged();

            return true;
        }

        /// <summary>
        /// The base toolbars are loaded first. The filter toolbar layout follows only for a state
        /// of the boolean type.
        /// </summary>
        internal override void LoadAllToolbarStates(ICustomizationState iState)
        {
            base.LoadAllToolbarStates(iState);

            RichBooleanExplorerControlState vState = iState as RichBooleanExplorerControlState;

            //if any of the states is null then leave now...
            if (vState == null)
                return;

            LoadToolbarState(FilterToolbar, vState.FilterToolbarState);
        }

        internal bool DisplayThumbnail
        {
            get
            {
                // True while the row icon property is the thumbnail type installed by
                // InitializeThumbnailControl.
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
            // Row icon size follows the thumbnail property's current size.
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
            // Supplies this explorer's registry, which InitializeFilterToolbar passes to the
            // filter toolbar.
            return new BooleanFilterDescriptionRegistry();
        }

        protected virtual void InitializeFilterToolbar()
        {
            // The toolbar is created from this explorer's registry, emptied of default items, and
            // bound back to this explorer.
            mFilterToolbar = new FilterToolbar(FilterDescriptionRegistry);

            mFilterToolbar.GripStyle = ToolStripGripStyle.Hidden;
            mFilterToolbar.Items.Clear();

            mFilterToolbar.Explorer = this;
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

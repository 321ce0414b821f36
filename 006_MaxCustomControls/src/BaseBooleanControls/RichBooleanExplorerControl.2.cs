using System;
using System.Windows.Forms;

using ExplorerFramework;
using DevExpress.XtraTreeList.Columns;

using CSharpUtilities;

using BooleanBindings = MaxBooleanBindings;

namespace MaxCustomControls.BaseBooleanControls
{
    /// <summary>
    /// Explorer panel for boolean operations. Sorting is turned off for its known columns, and the
    /// filter toolbar is persisted.
    /// </summary>
    public class RichBooleanExplorerControl : ExplorerControl
    {
        #region Member data

        private FilterToolbar mFilterToolbar;

        private NumericSuffixBatchHandler mBatchHandler = new NumericSuffixBatchHandler();

        #endregion

        #region Constructor and destructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public RichBooleanExplorerControl()
        {
            InitializeComponent();
            InitializeComponentLocal();
        }

        /// <summary>
        /// parameterized constructor 
        /// </summary>
        public RichBooleanExplorerControl(string aName, DataFacade aDataSource)
            : base(aName, aDataSource)
        {
            InitializeComponent();
            InitializeComponentLocal();
        }

        private void InitializeComponentLocal()
        {
            if (DataFacade != null)
            {
                DataFacade.IncludeFilteredParents = false;
            }

            // Customize the filter toolbar
            InitializeFilterToolbar();

            // Initialize custom services
            InitializeThumbnailControl();

            if (DataFacade != null)
            {
                System.ComponentModel.PropertyDescriptor property = 
                    DataFacade.GetItemProperties().Find(BooleanBindings.NameProperty.GetName(), false);
                mBatchHandler.RegisterProperty(property);
            }
            ExplorerCellValueChanged += new EventHandler<ExplorerCellValueChangedEventArgs>(mBatchHandler.HandleExplorerCellValueChanged);

            CreateLayerButton.Enabled = false;
            CreateLayerButton.Visible = false;

            // While moving nodes is ok, I am excluding this 
            // functionality from the preview
            PickParentButton.Enabled = false;
            PickParentButton.Visible = false;

            SelectChildrenButton.Enabled = false;
            SelectChildrenButton.Visible = false;

            // These don't apply to this explorer since you
            // can't add anything to a scene layer or make one active.
            MakeSelectedLayerActiveButton.Enabled = false;
            MakeSelectedLayerActiveButton.Visible = false;

            AddToActiveLayerButton.Enabled = false;
            AddToActiveLayerButton.Visible = false; // since there is no active layer to speak of

            // disable sorting in all the columns
            TreeListColumn nameColumn =
                TreeList.Columns["Name"];
            if (nameColumn != null)
            {
                nameColumn.OptionsColumn.AllowSort = false;
            }

            TreeListColumn isEnabled =
                TreeList.Columns["Disable"];
            if (isEnabled != null)
            {
                isEnabled.OptionsColumn.AllowSort = false;
            }

            TreeListColumn operationTypes =
                TreeList.Columns["OperationType"];
            if (operationTypes != null)
            {
                operationTypes.OptionsColumn.AllowSort = false;
            }

            TreeListColumn operationOptions =
                TreeList.Columns["OperationOption"];
            if (operationOptions != null)
            {
                operationOptions.OptionsColumn.AllowSort = false;
            }

            TreeListColumn isSoloEnabled =
                TreeList.Columns["Solo"];
            if (isSoloEnabled != null)
            {
                isSoloEnabled.OptionsColumn.AllowSort = false;
            }

            TreeListColumn OSDIterations =
                TreeList.Columns["OSDIterations"];
            if (OSDIterations != null)
            {
                OSDIterations.OptionsColumn.AllowSort = false;
            }
        }

        /// <summary>
        /// Factory method for creating a BooleanExplorerTreeList
        /// </summary>
        /// <returns>BooleanExplorerTreeList</returns>
        internal override ExplorerTreeList CreateExplorerTreeList()
        {
            return new BooleanExplorerTreeList();
        }

        /// <summary>
        /// Find handler to use this control
        /// </summary>
        public override QuickRegexFindHandler FindHandler
        {
            set
            {
                base.FindHandler = value;
                if (FindHandler != null)
                {
                    FindHandler.MatchedProperty = BooleanBindings.NameProperty.Create();
                }
            }
        }
        #endregion

        /// <summary>
        /// Create a state with the current number of visible columns
        /// </summary>
        /// <returns>Filled ExplorerCUstomizationState</returns>
        protected override ExplorerCustomizationState CreateState()
        {
            return new RichBooleanExplorerControlState(TreeList.VisibleColumns.Count);
        }

        /// <summary>
        /// Save the current state as a RichBooleanExplorerControlState
        /// </summary>
        /// <returns>RichBooleanExplorerControlState</returns>
        public override ICustomizationState SaveState()
        {
            // Saves only when the base returns a RichBooleanExplorerControlState, which
            // CreateState supplies.
            RichBooleanExplorerControlState state = base.SaveState() as RichBooleanExplorerControlState;
            if (state != null)
            {
                state.FilterStates = FilterToolbar.SaveFilterButtonStates();
                state.FilterToolbarState = SaveToolbarState(FilterToolbar);

                return state;
            }

            return null;
        }

        /// <summary>
        /// Load in the information from an ICustomizationState into this
        /// RichBooleanExplorerControl
        /// </summary>
        /// <param name="aState">ICustomizationState</param>
        /// <returns>True if the command completed successfully</returns>
        public override bool LoadState(ICustomizationState aState)
        {
            // Returns false when the base load fails or the state is not a boolean state. In the
            // second case the base data has already been applied.
            if (aState == null || !(base.LoadState(aState)))
            {
                return false;
            }

            RichBooleanExplorerControlState crState = aState as RichBooleanExplorerControlState;

            if (crState != null)
            {
                FilterToolbar.LoadFilterButtonStates(crState.FilterStates);
            }
            else
            {
                return false; // baseclass loaded, but we didn't
            }

            RaiseSelectOptionsChanged();


            return true;
        }

        #region Toolbar persistence

        internal override void LoadAllToolbarStates(ICustomizationState iState)
        {
            // The base toolbars are restored first, and the filter toolbar only for a boolean
            // state.
            base.LoadAllToolbarStates(iState);

            RichBooleanExplorerControlState mState = iState as RichBooleanExplorerControlState;
            if (mState == null)
                return;

            LoadToolbarState(FilterToolbar, mState.FilterToolbarState);
        }

        #endregion

        /// <summary>
        /// True is the current RowIconProperty is the global thumbnail icon property.
        /// Setting the value doesn't do anything.
        /// </summary>
        internal bool DisplayThumbnail
        {
            get
            {
                MaxBooleanBindings.ThumbnailIconProperty thumbnailIconProperty =
                    RowIconProperty as MaxBooleanBindings.ThumbnailIconProperty;

                if (thumbnailIconProperty != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// creates a ThumbnailIconProperty object
        /// for this control instance 
        /// </summary>
        private void InitializeThumbnailControl()
        {
            // RowIconProperty Settings
            MaxBooleanBindings.ThumbnailIconProperty thumbNailIconProperty =
                new MaxBooleanBindings.ThumbnailIconProperty();

            // setting the RowIconProperty will cause the treelist to resize icons
            // so it needs to have the icon size set to the appropriate size
            this.RowIconProperty = thumbNailIconProperty;
            // Must follow the RowIconProperty assignment, which resizes the icons.
            this.TreeList.IconSize = thumbNailIconProperty.GetCurrentIconSize();

            // do not give back space for image when displaying a selection
            this.TreeList.SelectImageSize = new System.Drawing.Size(0, 0);
        }

        /// <summary>
        /// Getter for the filter toolbar of this control.
        /// (Ignores calls to assignment)
        /// </summary>
        internal FilterToolbar FilterToolbar
        {
            get { return mFilterToolbar; }
        }

        /// <summary>
        /// creates a FilterDescriptionRegistry to populate the custom filter
        /// toolbar of this control.
        /// </summary>
        /// <returns>BooleanFilterDescriptionRegistry</returns>
        internal override FilterDescriptionRegistry CreateFilterDescriptionRegistry()
        {
            return new BooleanFilterDescriptionRegistry();
        }

        /// <summary>
        /// Creates a FilterToolbar to filter the items in the RichBooleanExplorerControl
        /// </summary>
        protected virtual void InitializeFilterToolbar()
        {
            // Relies on FilterDescriptionRegistry, created by the base class from
            // CreateFilterDescriptionRegistry.
            mFilterToolbar = new FilterToolbar(this.FilterDescriptionRegistry);

            // 
            // toolbar properties
            // 
            mFilterToolbar.GripStyle = ToolStripGripStyle.Hidden;

            // We next clear out the items added by default from the FilterDescriptionRegistry
            mFilterToolbar.Items.Clear();
            mFilterToolbar.Explorer = this;
        }

        /// <summary>
        /// Update the theme-ing colors
        /// </summary>
        public override void UpdateColors()
        {
            base.UpdateColors();
        }

        /// <summary>
        /// Function called during Dispose(bool disposing)
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponents here.  This is for the GUI designer to generate code inside. 
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}

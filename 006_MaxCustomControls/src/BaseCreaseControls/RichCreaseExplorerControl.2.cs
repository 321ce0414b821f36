using System;
using System.Windows.Forms;
using System.Collections.Generic;

using ExplorerFramework;
using DevExpress.XtraTreeList.Columns;
using CSharpUtilities;
using MaxCreaseBindings;

namespace MaxCustomControls.BaseCreaseControls
{
    /// <summary>
    /// Explorer panel that lists creases. It hides layer and parenting buttons and persists the
    /// filter toolbar along with the base state.
    /// </summary>
    public class RichCreaseExplorerControl : ExplorerControl
    {
        #region Member data

        private FilterToolbar mFilterToolbar;

        private NumericSuffixBatchHandler mBatchHandler = new NumericSuffixBatchHandler();

        #endregion

        #region Constructor and destructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public RichCreaseExplorerControl()
        {
            InitializeComponent();
            InitializeComponentLocal();
        }

        /// <summary>
        /// parameterized constructor 
        /// </summary>
        public RichCreaseExplorerControl(string aName, DataFacade aDataSource)
            : base(aName, aDataSource)
        {
            InitializeComponent();
            InitializeComponentLocal();
        }

        private void InitializeComponentLocal()
        {
            // IncludeFilteredParents is only set when a data source exists, and the Find call
            // below is likewise skipped without one.
            if (DataFacade != null)
            {
                DataFacade.IncludeFilteredParents = false;
            }

            // Customize the filter toolbar
            InitializeFilterToolbar();

            // Initialize custom services
            InitializeThumbnailControl();

            // Batch renaming by numeric suffix only applies to the Name property, and it reacts
            // through the ExplorerCellValueChanged event.
            if (DataFacade != null)
            {
                System.ComponentModel.PropertyDescriptor property =
                    DataFacade.GetItemProperties().Find(NameProperty.GetName(), false);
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
        }

        /// <summary>
        /// Factory method for creating a CreaseExplorerTreeList
        /// </summary>
        /// <returns>CreaseExplorerTreeList</returns>
        internal override ExplorerTreeList CreateExplorerTreeList()
        {
            return new CreaseExplorerTreeList();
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
                    FindHandler.MatchedProperty = NameProperty.Create();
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
            // The visible column count is passed on so that the saved layout matches the current
            // columns.
            return new RichCreaseExplorerControlState(TreeList.VisibleColumns.Count);
        }

        /// <summary>
        /// Save the current state as a RichCreaseExplorerControlState
        /// </summary>
        /// <returns>RichCreaseExplorerControlState</returns>
        public override ICustomizationState SaveState()
        {
            // This relies on CreateState returning a RichCreaseExplorerControlState. If
            // base.SaveState gives another type, nothing is saved.
            RichCreaseExplorerControlState state = base.SaveState() as RichCreaseExplorerControlState;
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
        /// RichCreaseExplorerControl
        /// </summary>
        /// <param name="aState">ICustomizationState</param>
        /// <returns>True if the command completed successfully</returns>
        public override bool LoadState(ICustomizationState aState)
        {
            // The base state is loaded first. A false result means the base loaded fine but the
            // state held no crease filter data.
            if (aState == null || !(base.LoadState(aState)))
            {
                return false;
            }

            RichCreaseExplorerControlState crState = aState as RichCreaseExplorerControlState;

            if (crState != null)
            {
                FilterToolbar.LoadFilterButtonStates(crState.FilterStates);
            }
            else
            {
                return false; // baseclass loaded, but we didn't
            }

            // Raised only after the filter buttons are restored, so listeners see the restored
            // options.
            RaiseSelectOptionsChanged();


            return true;
        }

        #region Toolbar persistence

        internal override void LoadAllToolbarStates(ICustomizationState iState)
        {
            // The base toolbars are restored before the filter toolbar. A state of another type
            // restores only the base toolbars.
            base.LoadAllToolbarStates(iState);

            RichCreaseExplorerControlState mState = iState as RichCreaseExplorerControlState;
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
            // True only when RowIconProperty is a ThumbnailIconProperty; the setter is ignored.
            get
            {
                ThumbnailIconProperty thumbnailIconProperty = RowIconProperty as ThumbnailIconProperty;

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
            ThumbnailIconProperty thumbNailIconProperty =
                new ThumbnailIconProperty();

            // setting the RowIconProperty will cause the treelist to resize icons
            // so it needs to have the icon size set to the appropriate size
            this.RowIconProperty = thumbNailIconProperty;
            // The icon size must be set right after RowIconProperty, because that assignment makes
            // the tree list resize its icons.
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
        /// <returns>CreaseFilterDescriptionRegistry</returns>
        internal override FilterDescriptionRegistry CreateFilterDescriptionRegistry()
        {
            return new CreaseFilterDescriptionRegistry();
        }

        /// <summary>
        /// Creates a FilterToolbar to filter the items in the RichCreaseExplorerControl
        /// </summary>
        protected virtual void InitializeFilterToolbar()
        {
            // This needs FilterDescriptionRegistry, so it must run after the base constructor has
            // created the registry.
            mFilterToolbar = new FilterToolbar(this.FilterDescriptionRegistry);

            // 
            // toolbar properties
            // 
            mFilterToolbar.GripStyle = ToolStripGripStyle.Hidden;

            // We next clear out the items added by default from the FilterDescriptionRegistry
            mFilterToolbar.Items.Clear();
            // The toolbar is empty at this point; the filter buttons come back through
            // LoadFilterButtonStates.
            mFilterToolbar.Explorer = this;
        }

        /// <summary>
        /// Property for whether or not to display vertex creases
        /// </summary>
        internal bool DisplayVertexCreases
        {
            get
            {
                BaseCreaseTraversal baseTraversal =
                    DataFacade.Traversal as BaseCreaseTraversal;
                return baseTraversal != null 
                    && baseTraversal.TraversalPolicy.TraversalDisplayVertexCreases;
            }

            set
            {
                BaseCreaseTraversal baseTraversal =
                    DataFacade.Traversal as BaseCreaseTraversal;
                // Does nothing when the traversal is not a crease traversal or the value is
                // unchanged, so no event is raised and no rebuild happens.
                if (baseTraversal == null ||
                    baseTraversal.TraversalPolicy.TraversalDisplayVertexCreases == value)
                {
                    return;
                }

                baseTraversal.TraversalPolicy.TraversalDisplayVertexCreases = value;

                // The event is raised before the traversal is reassigned, so listeners such as the
                // toggle command update before the tree rebuilds.
                RaiseDisplayVertexCreasesChanged();

                // Assigning the same traversal again makes the DataFacade rebuild the tree with
                // the new policy.
                DataFacade.Traversal = baseTraversal;
            }
        }

        /// <summary>
        /// Event for whether or not vertexc reases were
        /// displayed
        /// </summary>
        internal event EventHandler DisplayVertexCreasesChanged;

        private void RaiseDisplayVertexCreasesChanged()
        {
            DelegateCaller.Call(DisplayVertexCreasesChanged, this, EventArgs.Empty);
        }

        /// <summary>
        /// Property for whether or not to display edge creases
        /// </summary>
        internal bool DisplayEdgeCreases
        {
            get
            {
                BaseCreaseTraversal baseTraversal =
                    DataFacade.Traversal as BaseCreaseTraversal;
                return baseTraversal != null 
                    && baseTraversal.TraversalPolicy.TraversalDisplayEdgeCreases;
            }

            set
            {
                BaseCreaseTraversal baseTraversal =
                    DataFacade.Traversal as BaseCreaseTraversal;
                // Same rule as for vertex creases: nothing happens if the value is unchanged or
                // the traversal is not a crease traversal.
                if (baseTraversal == null ||
                    baseTraversal.TraversalPolicy.TraversalDisplayEdgeCreases == value)
                {
                    return;
                }

                baseTraversal.TraversalPolicy.TraversalDisplayEdgeCreases = value;

                RaiseDisplayEdgeCreasesChanged();

                DataFacade.Traversal = baseTraversal;
            }
        }

        /// <summary>
        /// Event for whether or not edge creases were
        /// displayed
        /// </summary>
        internal event EventHandler DisplayEdgeCreasesChanged;

        private void RaiseDisplayEdgeCreasesChanged()
        {
            DelegateCaller.Call(DisplayEdgeCreasesChanged, this, EventArgs.Empty);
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
    }  // RichCreaseExplorerControl

    #region Class: RichCreaseExplorerControlState 
    ////////////////////////////////////////////////////////////

    /// <summary>
    /// Class to save and load RichCreaseExplorerControlState
    /// </summary>
    public class RichCreaseExplorerControlState : ExplorerCustomizationState
    {
        /// <summary>
        /// Default name for an RichCreaseExplorerControlState
        /// </summary>
        private static readonly string DefaultRichCreaseExplorerControlName
            = "RichCreaseExplorerControl";

        #region Member data
        private MaxToolStripState mFilterToolbarState =
            new MaxToolStripState();

        private Dictionary<string, string> mFilterStates =
            new Dictionary<string, string>();
        #endregion

        /// <summary>
        /// Name of keys for properties specific to this state
        /// </summary>
        protected enum RichCreaseExplorerControlKeys
        {
            /// <summary>
            /// The enum names double as the keys in the saved property dictionary, so renaming a
            /// member breaks states saved earlier.
            /// </summary>
            FilterToolbarState,
            FilterStates,
        }

        /// <summary>
        /// Dictionary with default properties
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> kPropertyKeys;

        /// <summary>
        /// Empty default constructor
        /// </summary>
        public RichCreaseExplorerControlState()
            : base()
        {
            StateName = DefaultRichCreaseExplorerControlName;
        }

        /// <summary>
        /// ctor that takes a column count
        /// </summary>
        public RichCreaseExplorerControlState(int aColumnCount)
            : base(aColumnCount)
        {
            StateName = DefaultRichCreaseExplorerControlName;
        }


        /// <summary>
        /// Initialize kPropertyKeys
        /// </summary>
        static RichCreaseExplorerControlState()
        {
            // Built once for each type, mapping every key name to itself; LoadProperties uses it
            // to skip keys that belong to other states.
            kPropertyKeys = new Dictionary<string, string>();

            foreach (string val in Enum.GetNames(typeof(RichCreaseExplorerControlKeys)))
            {
                kPropertyKeys[val] = val;
            }
        }

        /// <summary>
        /// Load the properties in aPropertySet key-value pairs 
        /// into this RichCreaseExplorerControlState.
        /// </summary>
        /// <param name="aPropertySet">Dictionary of properties</param>
        /// <returns>True if all properties were loaded</returns>
        public override bool
            LoadProperties(System.Collections.Generic.Dictionary<string, string> aPropertySet)
        {
            // All keys are passed to the base first. A failed base load stops here without reading
            // any filter keys.
            if (aPropertySet == null || !(base.LoadProperties(aPropertySet)))
            {
                return false;
            }

            // for this RichCreaseExplorerControlState add loading:
            //      + FilterToolbarState
            //      + FilerStates
            foreach (KeyValuePair<string, string> pair in aPropertySet)
            {
                // A bad entry throws ArgumentException and is skipped alone, so the other keys
                // still load.
                try
                {
                    if (kPropertyKeys.ContainsKey(pair.Key))
                    {
                        switch ((RichCreaseExplorerControlKeys)Enum.Parse(
                            typeof(RichCreaseExplorerControlKeys), pair.Key))
                        {
                            case RichCreaseExplorerControlKeys.FilterToolbarState:
                                FilterToolbarState = MaxToolStripState.TryParse(pair.Value,
                                    ExplorerCustomizationState.kValueSeparator);
                                break;

                            case RichCreaseExplorerControlKeys.FilterStates:
                                LoadFilterStates(pair.Value);
                                break;
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // Do nothing if an entry is bad
                }
            }

            return true;
        } // LoadProperties

        /// <summary>
        /// Save the properties of this RichCreaseExplorerControlState as a dictionary
        /// </summary>
        /// <returns>Key-value pairs</returns>
        public override Dictionary<string, string> SaveProperties()
        {
            Dictionary<string, string> properties = base.SaveProperties();
            if (properties == null)
            {
                return null;
            }

            // for this RichCreaseExplorerControlState add saving:
            //      + FilterToolbarState
            //      + FilerStates
            string separator = new string(ExplorerCustomizationState.kValueSeparator);

            // Add throws if the base already wrote this key. The filter states below use the
            // indexer instead.
            properties.Add(RichCreaseExplorerControlKeys.FilterToolbarState.ToString(),
                FilterToolbarState.ToString(separator));

            SaveFilterStates(properties);

            return properties;
        } // SaveProperties

        #region Properties
        /// <summary>
        /// FilterToolbarState property
        /// </summary>
        internal MaxToolStripState FilterToolbarState
        {
            get { return mFilterToolbarState; }
            set { mFilterToolbarState = value; }
        }

        /// <summary>
        /// The saved state of the filter buttons
        /// </summary>
        internal Dictionary<string, string> FilterStates
        {
            get { return mFilterStates; }
            set { mFilterStates = value; }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Save the specified filter state
        /// </summary>
        /// <param name="dictionary">dictionary to add the state to</param>
        private void SaveFilterStates(Dictionary<string, string> dictionary)
        {
            string separator;
            string[] converted;

            // With no filter states the key is not written at all. Loading then keeps an empty
            // dictionary.
            if (mFilterStates.Count > 0)
            {
                // Key and value pairs are flattened with the key first: {a:1, b:2} becomes a, 1,
                // b, 2, each made write-safe before being joined.
                converted = new string[mFilterStates.Count * 2];

                int index = 0;
                foreach (KeyValuePair<string, string> pair in mFilterStates)
                {
                    converted[index] =
                        CustomizationUtilities.ConvertValueToWriteSafe(pair.Key);

                    converted[index + 1] =
                        CustomizationUtilities.ConvertValueToWriteSafe(pair.Value);

                    index += 2;
                }

                separator = new string(ExplorerCustomizationState.kValueSeparator);
                dictionary[
                    RichCreaseExplorerControlKeys.FilterStates.ToString()] =
                    String.Join(separator, converted);
            }
        }

        /// <summary>
        /// Load the specified filter states
        /// </summary>
        /// <param name="states">stirng holding the states</param>
        private void LoadFilterStates(string states)
        {
            // create new
            FilterStates = new Dictionary<string, string>();
            // This splits on CustomizationUtilities.kValueSeparator, while saving joins with
            // ExplorerCustomizationState.kValueSeparator. The two have to match.
            string[] components = states.Split(CustomizationUtilities.kValueSeparator);

            // Reads the flattened pairs back with the key first. An odd number of parts makes
            // components[i + 1] throw, and LoadProperties catches only ArgumentException.
            for (int i = 0; i < components.Length; i += 2)
            {
                string key =
                    CustomizationUtilities.ConvertWriteSafeToValue(components[i]);
                string val =
                    CustomizationUtilities.ConvertWriteSafeToValue(components[i + 1]);

                // The indexer is used, so a repeated key keeps its last value.
                FilterStates[key] = val;
            }
        }

        #endregion
    }
    ////////////////////////////////////////////////////////////
    #endregion
}  // MaxCustomControls.BaseCreaseControls

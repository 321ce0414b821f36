using System;
using System.Collections.Generic;
using System.Drawing;

namespace MaxCustomControls
{
    /// <summary>
    /// This customization state class handles saving information about the customization state of the Explorer control.
    /// </summary>
    public class ExplorerCustomizationState : BaseCustomizationState
    {
        /// <summary>
        /// The key names that we'll use to store the data in the property dictionary.  This list should match the
        /// variables below that get set and read during saving and loading 
        /// </summary>
        public enum PropertyKeys
        {
            InstanceName,
            VisibleColumnsCount,
            VisibleColumns,
            ColumnWidth,
            SelectChildren,
            EditingEnabled,
            ShowHierarchy,
            AdvancedFilterDataSource,
            AdvancedFilterEnabled,
            AdvancedFilterMatchAll,
            AdvancedFilterSize,
            AdvancedFilterLocation,
            ColumnSortStates,
            FindToolbarState,
            ViewSelectorToolbarState,
            SelectionToolbarState,
            ToolsToolbarState,
            AutoExpand
        }

        protected static readonly char[] kValueSeparator = { ',' };
        /// <summary>
        /// Keys and values are the enum member names themselves, so a key is valid exactly when it
        /// spells a PropertyKeys member; renaming a member orphans values saved under the old name.
        /// </summary>
        private static Dictionary<string, string> kPropertyKeys = new Dictionary<string, string>();
        private static readonly string ExplorerCustomizationStateName = "Explorer";

        private string[] mVisibleColumns;
        private int[] mColumnWidths;
        private string mInstanceName;
        private bool mSelectChildren;
        private bool mEditingEnabled = true;
        private bool mShowHierarchy = true;
        private bool mAutoExpand = true;
        private string mAdvancedFilterDataSource = String.Empty;
        private bool mAdvancedFilterEnabled;
        private Size mAdvancedFilterSize;
        private bool mAdvancedFilterMatchAll = true;
        private Point mAdvancedFilterLocation = Point.Empty;
        private List<ColumnSortState> mColumnSortStates = new List<ColumnSortState>();
        private MaxToolStripState mFindToolbarState = new MaxToolStripState();
        private MaxToolStripState mViewSelectorToolbarState = new MaxToolStripState();
        private MaxToolStripState mSelectionToolbarState = new MaxToolStripState();
        private MaxToolStripState mToolsToolbarState = new MaxToolStripState();

        static ExplorerCustomizationState()
        {
            // go through the property keys to initialize our static store with the key-value pairs we'll use
            // during serialization.
            foreach (String keyName in Enum.GetNames(typeof(ExplorerCustomizationState.PropertyKeys)))
            {
                // Filled once from the enum, so a member added to PropertyKeys is accepted by
                // IsValidKey without further registration.
                kPropertyKeys[keyName] = keyName;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ExplorerCustomizationState()
        {
            // This constructor leaves mColumnWidths null, and SaveProperties returns null for such
            // a state until ColumnWidth is assigned.
            StateName = ExplorerCustomizationStateName;
        }

        /// <summary>
        /// Constructor.  We'll just allocate our arrays with the given size and go about our business.
        /// </summary>
        /// <param name="aColumnCount">Number of columns that we'll need to store</param>
        public ExplorerCustomizationState(int aColumnCount)
        {
            // Both arrays get the same length here, but loading replaces each one independently,
            // so their lengths can differ afterwards.
            mVisibleColumns = new String[aColumnCount];
            mColumnWidths = new int[aColumnCount];
            StateName = ExplorerCustomizationStateName;
        }

        // ******************** INTERNAL PROPERTIES *********************

        /// <summary>
        /// Which columns are visible saved as local names from dot.Net
        /// </summary>
        public String[] VisibleColumns
        {
            get { return mVisibleColumns; }
            set { mVisibleColumns = value; }
        }

        /// <summary>
        /// The widths in pixels of our columns
        /// </summary>
        public int[] ColumnWidth
        {
            get { return mColumnWidths; }
            set { mColumnWidths = value; }
        }

        /// <summary>
        /// The name of the Explorer instance, this should be unique among the applications.
        /// </summary>
        public String InstanceName
        {
            get { return mInstanceName; }
            set { mInstanceName = value; }
        }

        /// <summary>
        /// Indicates whether or not we are supposed to dig into objects' children to find the objects we want to use
        /// when displaying objects.
        /// </summary>
        public bool SelectChildren
        {
            get { return mSelectChildren; }
            set { mSelectChildren = value; }
        }

        /// <summary>
        /// Indicates whether editing is enabled in the Explorer control.
        /// </summary>
        public bool EditingEnabled
        {
            get { return mEditingEnabled; }
            set { mEditingEnabled = value; }
        }

        /// <summary>
        /// Indicates whether the hierarchy column is visible or not.
        /// </summary>
        public bool ShowHierarchy
        {
            get { return mShowHierarchy; }
            set { mShowHierarchy = value; }
        }

        /// <summary>
        /// Whether or not to auto expand the explorer when selection changes
        /// </summary>
        public bool AutoExpand
        {
            get { return mAutoExpand; }
            set { mAutoExpand = value; }
        }

        /// <summary>
        /// The datasource to use with the advanced filter
        /// </summary>
        public String AdvancedFilterDataSource
        {
            get { return mAdvancedFilterDataSource; }
            set { mAdvancedFilterDataSource = value; }
        }

        /// <summary>
        /// Whether the Advanced filter is turned on or off
        /// </summary>
        public bool AdvancedFilterEnabled
        {
            get { return mAdvancedFilterEnabled; }
            set { mAdvancedFilterEnabled = value; }
        }

        /// <summary>
        /// We store this state so we can restore the size of a popup filter after customization
        /// </summary>
        public Size AdvancedFilterSize
        {
            get { return mAdvancedFilterSize; }
            set { mAdvancedFilterSize = value; }
        }

        /// <summary>
        /// We store this state, so we can restore the location of a popup filter after customization.
        /// </summary>
        public Point AdvancedFilterLocation
        {
            get { return mAdvancedFilterLocation; }
            set { mAdvancedFilterLocation = value; }
        }

        /// <summary>
        /// Indicates whether we used "all conditions" or "any conditions" to filter the explorer.
        /// </summary>
        public bool AdvancedFilterMatchAll
        {
            get { return mAdvancedFilterMatchAll; }
            set { mAdvancedFilterMatchAll = value; }
        }

        /// <summary>
        /// Information about that columns that the explorer shows by default.
        /// </summary>
        public List<ColumnSortState> ColumnSortStates
        {
            get { return mColumnSortStates; }
            set { mColumnSortStates = value; }
        }

        /// <summary>
        /// State of the find tool strip when this state was saved.
        /// </summary>
        internal MaxToolStripState FindToolbarState
        {
            get { return mFindToolbarState; }
            set { mFindToolbarState = value; }
        }

        /// <summary>
        /// State of the view selector tool strip when this state was saved.
        /// </summary>
        internal MaxToolStripState ViewSelectorToolbarState
        {
            get { return mViewSelectorToolbarState; }
            set { mViewSelectorToolbarState = value; }
        }

        /// <summary>
        /// State of the selection tool strip when this state was saved.
        /// </summary>
        internal MaxToolStripState SelectionToolbarState
        {
            get { return mSelectionToolbarState; }
            set { mSelectionToolbarState = value; }
        }

        /// <summary>
        /// State of the tools tool strip when this state was saved.
        /// </summary>
        internal MaxToolStripState ToolsToolbarState
        {
            get { return mToolsToolbarState; }
            set { mToolsToolbarState = value; }
        }

        /// <summary>
        /// A little bit of self-defensive programming
        /// </summary>
        /// <param name="keyName">Name of the key to test</param>
        /// <returns>True if the key string is one of the ones accepted for this class</returns>
        private bool IsValidKey(string keyName)
        {
            return kPropertyKeys.ContainsKey(keyName);
        }

        // ******************** INTERNAL METHODS *********************

        /// <summary>
        /// Load the properties for this object.  This method basically reverses the operations of SaveProperties()
        /// </summary>
        /// <param name="aPropertySet">A dictionary of key-value pairs describing the properties to load.</param>
        /// <returns>True if successful.</returns>
        public override bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            // can't do much without the property set
            if (aPropertySet == null || !base.LoadProperties(aPropertySet))
                return false;

            // Entries are applied in the dictionary's enumeration order; each key sets its own
            // field, so the order between keys does not matter.
            foreach (KeyValuePair<String, String> item in aPropertySet)
            {
                // The try sits inside the loop, so one bad entry is skipped while the remaining
                // entries still load.
                try
                {
                    // Unknown keys, including VisibleColumnsCount, which has no case below, are
                    // passed over without error.
                    if (IsValidKey(item.Key))
                    {
                        // Enum.Parse is case-sensitive by default, which matches IsValidKey's
                        // ordinal lookup on the same names.
                        switch ((PropertyKeys)Enum.Parse(typeof(PropertyKeys), item.Key))
                        {
                            case PropertyKeys.InstanceName:
                                LoadInstanceName(item.Value);
                                break;

                            case PropertyKeys.VisibleColumns:
                                LoadVisibleColumns(item.Value);
                                break;

                            case PropertyKeys.ColumnWidth:
                                LoadColumnWidth(item.Value);
                                break;

                            case PropertyKeys.SelectChildren:
                                mSelectChildren = CustomizationUtilities.LoadBoolean(item.Value);
                                break;

                            case PropertyKeys.EditingEnabled:
                                mEditingEnabled = CustomizationUtilities.LoadBoolean(item.Value);
                                break;

                            case PropertyKeys.ShowHierarchy:
                                mShowHierarchy = CustomizationUtilities.LoadBoolean(item.Value);
                                break;

							case PropertyKeys.AutoExpand:
								mAutoExpand = CustomizationUtilities.LoadBoolean(item.Value);
								break;

							case PropertyKeys.AdvancedFilterDataSource:
                                // Stored raw, without the write-safe conversion used for names,
                                // matching how SaveProperties writes it.
                                mAdvancedFilterDataSource = item.Value;
                                break;

                            case PropertyKeys.AdvancedFilterEnabled:
                                mAdvancedFilterEnabled = CustomizationUtilities.LoadBoolean(item.Value);
                                break;

                            case PropertyKeys.AdvancedFilterMatchAll:
                                mAdvancedFilterMatchAll = CustomizationUtilities.LoadBoolean(item.Value);
                                break;

                            case PropertyKeys.AdvancedFilterSize:
                                LoadAdvancedFilterSize(item.Value);
                                break;

                            case PropertyKeys.AdvancedFilterLocation:
                                LoadAdvancedFilterLocation(item.Value);
                                break;

                            case PropertyKeys.ColumnSortStates:
                                LoadColumnSortStates(item.Value);
                                break;

                            case PropertyKeys.FindToolbarState:
                                // The toolbar text is split on the same separator that
                                // SaveProperties passes to MaxToolStripState.ToString.
                                mFindToolbarState = MaxToolStripState.TryParse(item.Value, kValueSeparator);
                                break;

                            case PropertyKeys.ViewSelectorToolbarState:
                                mViewSelectorToolbarState = MaxToolStripState.TryParse(item.Value, kValueSeparator);
                                break;

                            case PropertyKeys.SelectionToolbarState:
                                mSelectionToolbarState = MaxToolStripState.TryParse(item.Value, kValueSeparator);
                                break;

                            case PropertyKeys.ToolsToolbarState:
                                mToolsToolbarState = MaxToolStripState.TryParse(item.Value, kValueSeparator);
                                break;
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // We'll just ignore loaded properties if they don't match up with anything we can parse.
                    // That way we should still be able push through basic information about visible columns
                }
            }

            // Returns true even when individual entries were skipped; false only comes from a null
            // set or the base load failing.
            return true;
        }

        /// <summary>
        /// Save off the required parameter.  Note that this object relies on being given sized arrays for various
        /// properties so it'll fail on saving if it hasn't been allocated properly.
        /// </summary>
        /// <returns>A dictionary containing the serialized version of this state.</returns>
        public override Dictionary<string, string> SaveProperties()
        {
            Dictionary<string, string> properties = base.SaveProperties();
            // A state with no width array produces no output at all, not a partial dictionary.
            if (properties == null || mColumnWidths == null)
            {
                return null;
            }

            string separator = new string(kValueSeparator);

            if (mInstanceName != null)
            {
                properties[PropertyKeys.InstanceName.ToString()] = CustomizationUtilities.ConvertValueToWriteSafe(InstanceName);
            }
            if (mVisibleColumns != null)
            {
                // make the strings a bit more write-safe for processing later
                string[] safeColumns = new string[mVisibleColumns.Length];
                for (int i = 0; i < mVisibleColumns.Length; ++i)
                {
                    // The write-safe text goes into a copy, so VisibleColumns keeps the original
                    // names after a save.
                    safeColumns[i] = CustomizationUtilities.ConvertValueToWriteSafe(mVisibleColumns[i]);
                }

                // Written for readers of the saved text; LoadProperties ignores this key and takes
                // the count from the split instead.
                properties[PropertyKeys.VisibleColumnsCount.ToString()] = mVisibleColumns.Length.ToString();
                // Each name is made write-safe before joining with ','; loading splits on ',' and
                // converts back, so the round trip depends on that conversion.
                properties[PropertyKeys.VisibleColumns.ToString()] = String.Join(separator, safeColumns);
            }
            if (mColumnWidths != null)
            {
                String[] saferString = Array.ConvertAll(mColumnWidths, ConvertIntToString);
                properties[PropertyKeys.ColumnWidth.ToString()] = String.Join(separator, saferString);
            }

            properties[PropertyKeys.SelectChildren.ToString()] = SelectChildren.ToString();
            properties[PropertyKeys.EditingEnabled.ToString()] = EditingEnabled.ToString();
            properties[PropertyKeys.ShowHierarchy.ToString()] = ShowHierarchy.ToString();
            properties[PropertyKeys.AutoExpand.ToString()] = AutoExpand.ToString();
            properties[PropertyKeys.AdvancedFilterDataSource.ToString()] = AdvancedFilterDataSource;
            properties[PropertyKeys.AdvancedFilterEnabled.ToString()] = AdvancedFilterEnabled.ToString();
            properties[PropertyKeys.AdvancedFilterMatchAll.ToString()] = AdvancedFilterMatchAll.ToString();

            // An empty size (0,0) is not written, so on load the field keeps its current value.
            if (!mAdvancedFilterSize.IsEmpty)
            {
                String[] saferString = CustomizationUtilities.ConvertSizeToStringArray(mAdvancedFilterSize);
                properties[PropertyKeys.AdvancedFilterSize.ToString()] = String.Join(separator, saferString);
            }

            // Point.Empty (0,0) is not written either, so a filter really placed at the origin is
            // not restored.
            if (!mAdvancedFilterLocation.IsEmpty)
            {
                String[] saferString = ConvertPointToStringArray(mAdvancedFilterLocation);
                properties[PropertyKeys.AdvancedFilterLocation.ToString()] = String.Join(separator, saferString);
            }

            // Always written, even when there are no sort states; that gives an empty string,
            // which LoadColumnSortStates treats as an empty list.
            properties[PropertyKeys.ColumnSortStates.ToString()] = ConvertColumnSortStatesToString();

            properties[PropertyKeys.FindToolbarState.ToString()] = mFindToolbarState.ToString(separator);
            properties[PropertyKeys.ViewSelectorToolbarState.ToString()] = mViewSelectorToolbarState.ToString(separator);
            properties[PropertyKeys.SelectionToolbarState.ToString()] = mSelectionToolbarState.ToString(separator);
            properties[PropertyKeys.ToolsToolbarState.ToString()] = mToolsToolbarState.ToString(separator);

            return properties;
        }

        // *** LOADING METHODS ***

        /// <summary>
        /// Helper function to unpack the instance name information
        /// </summary>
        /// <param name="value">Value of the object to store in the instance name.</param>
        private void LoadInstanceName(string value)
        {
            InstanceName = CustomizationUtilities.ConvertWriteSafeToValue(value);
        }

        /// <summary>
        /// Helper function to unpack our visible column data from string format
        /// </summary>
        /// <param name="value">The string of visible column names</param>
        private void LoadVisibleColumns(string value)
        {
            // A single value with no separator yields a one-element array; an empty string yields
            // one empty name, not an empty array.
            VisibleColumns = value.Split(kValueSeparator);
            for (int i = 0; i < VisibleColumns.Length; ++i)
            {
                VisibleColumns[i] = CustomizationUtilities.ConvertWriteSafeToValue(VisibleColumns[i]);
            }
        }

        /// <summary>
        /// Helper function to unpack our column widths from a string to integer values
        /// </summary>
        /// <param name="value">The string of column widths</param>
        private void LoadColumnWidth(string value)
        {
            String[] columnWidthStrings = value.Split(kValueSeparator);
            // Entries that don't parse become -1; for example "120,abc,80" loads as {120, -1, 80}.
            ColumnWidth = Array.ConvertAll(columnWidthStrings, ConvertStringToInt);
        }

        /// <summary>
        /// Helper function to unpack the advanced filter size.
        /// </summary>
        /// <param name="value">The string containing the advanced filter size</param>
        private void LoadAdvancedFilterSize(string value)
        {
            // The value is passed on as a split array; its element count and the parsing are left
            // to ConvertStringArrayToSize.
            Size size = CustomizationUtilities.ConvertStringArrayToSize(value.Split(kValueSeparator));

            AdvancedFilterSize = size;
        }

        /// <summary>
        /// Helper function to unpack the advanced filter location
        /// </summary>
        /// <param name="value">The string containing the advanced filter location</param>
        private void LoadAdvancedFilterLocation(string value)
        {
            Point point = CustomizationUtilities.ConvertStringArrayToPoint(value.Split(kValueSeparator));
            AdvancedFilterLocation = point;
        }

        /// <summary>
        /// A helper function to load the column sort states from an array of strings.
        /// </summary>
        /// <param name="value">The column sort data</param>
        private void LoadColumnSortStates(string value)
        {
            // The list is cleared before parsing, so a load replaces the saved sort states instead
            // of appending to them.
            mColumnSortStates.Clear();

            // Without this check, Split would give one empty entry, and ColumnSortState.Parse
            // would be called on it.
            if (value.Length == 0)
            {
                return;
            }

            String[] values = value.Split(kValueSeparator);
            foreach (string entry in values)
            {
                // An ArgumentException thrown by Parse stops the loop, leaving the entries added
                // so far, and is caught by LoadProperties.
                mColumnSortStates.Add(ColumnSortState.Parse(CustomizationUtilities.ConvertWriteSafeToValue(entry)));
            }
        }

        // *** SAVING METHODS ***

        /// <summary>
        /// A helper function to convert the column sort states to strings.
        /// </summary>
        /// <returns>The joined, write-safe column sort states</returns>
        private String ConvertColumnSortStatesToString()
        {
            List<string> columnStates = new List<string>();
            foreach (ColumnSortState cs in mColumnSortStates)
            {
                // Each entry is made write-safe before joining, so ',' inside a sort state cannot
                // be mistaken for the list separator.
                columnStates.Add(CustomizationUtilities.ConvertValueToWriteSafe(cs.ToString()));
            }

            return CSharpUtilities.StringUtilities.Join(new string(kValueSeparator), columnStates);
        }

        /// <summary>
        /// A helper function to convert a point into an array 
        /// </summary>
        /// <param name="point">Point to convert</param>
        /// <returns>String representation of the given point</returns>
        private string[] ConvertPointToStringArray(Point point)
        {
            return ConvertIntsToStringArray(point.X, point.Y);
        }

        /// <summary>
        /// Helper function to convert two ints to a string array.
        /// </summary>
        /// <param name="value1">The first value</param>
        /// <param name="value2">The second value</param>
        /// <returns>A two-element string array of the two input integers</returns>
        private string[] ConvertIntsToStringArray(int value1, int value2)
        {
            return new string[] { value1.ToString(), value2.ToString() };
        }

        /// <summary>
        /// A helper function to convert an integer to a string representation
        /// </summary>
        /// <param name="value">Integer to convert</param>
        /// <returns>Its string equivalent</returns>
        private string ConvertIntToString(int value)
        {
            return value.ToString();
        }

        /// <summary>
        /// A helper function to convert a string entry to an integer representation.
        /// </summary>
        /// <param name="value">The string to convert</param>
        /// <returns>The integer value of the number</returns>
        private int ConvertStringToInt(string value)
        {
            int result = 0;
            if (int.TryParse(value, out result))
            {
                return result;
            }
            // -1 marks an unparsable width; it is indistinguishable from a width that was really
            // saved as -1.
            return -1;
        }
    }
}

/*
 * Holds the explorer panel's layout settings and converts them to and from a dictionary of named
 * string entries. SaveProperties starts from the base class's dictionary and adds one entry per
 * setting, joining arrays, sizes, points and sort states with commas. LoadProperties first lets
 * the base class read its part, then walks every key, keeps only those that name a PropertyKeys
 * member, and hands each one to a parser that fills the matching field. Free-text values such as
 * the instance name, column names and sort states go through CustomizationUtilities' write-safe
 * conversion on save and are decoded again on load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CSharpUtilities;

namespace MaxCustomControls
{
    public class ExplorerCustomizationState : BaseCustomizationState
    {
        #region Types

        /// <summary>
        /// The member names are the dictionary keys for both directions: save writes them with
        /// ToString and load maps them back with Enum.Parse, so renaming a member changes the
        /// stored key and older saved entries under the old name are then skipped.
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
            AutoExpand,
        }

        #endregion

        #region Constructors, Destructor

        /// <summary>
        /// Maps each PropertyKeys name to itself; the table is only used for membership tests in
        /// IsValidKey, and it is filled once before any instance exists.
        /// </summary>
        static ExplorerCustomizationState()
        {
            foreach (string key in Enum.GetNames(typeof(ExplorerCustomizationState.PropertyKeys)))
                kPropertyKeys[key] = key;
        }

        /// <summary>
        /// Leaves the column arrays null, and SaveProperties returns null while the width array is
        /// null, so ColumnWidth must be set or loaded before saving.
        /// </summary>
        public ExplorerCustomizationState() => StateName = ExplorerCustomizationStateName;

        /// <summary>
        /// Pre-sizes both column arrays to the given count, with names starting null and widths
        /// starting at zero.
        /// </summary>
        public ExplorerCustomizationState(int aColumnCount)
        {
            mVisibleColumns = new string[aColumnCount];
            mColumnWidths = new int[aColumnCount];
            StateName = ExplorerCustomizationStateName;
        }

        #endregion

        #region Public Properties

        public string[] VisibleColumns
        {
            get => mVisibleColumns;
            set => mVisibleColumns = value;
        }

        public int[] ColumnWidth
        {
            get => mColumnWidths;
            set => mColumnWidths = value;
        }

        public string InstanceName
        {
            get => mInstanceName;
            set => mInstanceName = value;
        }

        public bool SelectChildren
        {
            get => mSelectChildren;
            set => mSelectChildren = value;
        }

        public bool EditingEnabled
        {
            get => mEditingEnabled;
            set => mEditingEnabled = value;
        }

        public bool ShowHierarchy
        {
            get => mShowHierarchy;
            set => mShowHierarchy = value;
        }

        public bool AutoExpand
        {
            get => mAutoExpand;
            set => mAutoExpand = value;
        }

        public string AdvancedFilterDataSource
        {
            get => mAdvancedFilterDataSource;
            set => mAdvancedFilterDataSource = value;
        }

        public bool AdvancedFilterEnabled
        {
            get => mAdvancedFilterEnabled;
            set => mAdvancedFilterEnabled = value;
        }

        public Size AdvancedFilterSize
        {
            get => mAdvancedFilterSize;
            set => mAdvancedFilterSize = value;
        }

        public Point AdvancedFilterLocation
        {
            get => mAdvancedFilterLocation;
            set => mAdvancedFilterLocation = value;
        }

        public bool AdvancedFilterMatchAll
        {
            get => mAdvancedFilterMatchAll;
            set => mAdvancedFilterMatchAll = value;
        }

        public List<ColumnSortState> ColumnSortStates
        {
            get => mColumnSortStates;
            set => mColumnSortStates = value;
        }

        internal MaxToolStripState FindToolbarState
        {
            get => mFindToolbarState;
            set => mFindToolbarState = value;
        }

        internal MaxToolStripState ViewSelectorToolbarState
        {
            get => mViewSelectorToolbarState;
            set => mViewSelectorToolbarState = value;
        }

        internal MaxToolStripState SelectionToolbarState
        {
            get => mSelectionToolbarState;
            set => mSelectionToolbarState = value;
        }

        internal MaxToolStripState ToolsToolbarState
        {
            get => mToolsToolbarState;
            set => mToolsToolbarState = value;
        }

        #endregion

        #region Private Methods

        private bool IsValidKey(string keyName)
        {
            return kPropertyKeys.ContainsKey(keyName);
        }

        /// <summary>
        /// Returns false and changes nothing when the dictionary is null or the base class rejects
        /// it; otherwise returns true even if some entries were skipped. Settings with no entry in
        /// the dictionary keep their current values.
        /// </summary>
        public override bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            if (aPropertySet is null)
            {
                return false;
            }
            else if (!base.LoadProperties(aPropertySet))
            {
                return false;
            }

            foreach (string key in aPropertySet.Keys)
            {
                // An ArgumentException from one entry is swallowed so the remaining keys still
                // load; other exception types are not caught here.
                try
                {
                    // Keys outside PropertyKeys, such as those the base class reads, are skipped
                    // here, so Enum.Parse only ever sees known names.
                    if (IsValidKey(key))
                    {
                        PropertyKeys eKey = (PropertyKeys)Enum.Parse(typeof(PropertyKeys), key);

                        String value = aPropertySet[key];

                        // VisibleColumnsCount passes the key check but has no case, so it is
                        // ignored on load; the column count comes from splitting VisibleColumns
                        // instead.
                        switch (eKey)
                        {
                            case PropertyKeys.InstanceName:
                                LoadInstanceName(value);
                                break;
                            case PropertyKeys.VisibleColumns:
                                LoadVisibleColumns(value);
                                break;
                            case PropertyKeys.ColumnWidth:
                                LoadColumnWidth(value);
                                break;
                            case PropertyKeys.SelectChildren:
                                mSelectChildren = CustomizationUtilities.LoadBoolean(value);
                                break;
                            case PropertyKeys.EditingEnabled:
                                mEditingEnabled = CustomizationUtilities.LoadBoolean(value);
                                break;
                            case PropertyKeys.ShowHierarchy:
                                mShowHierarchy = CustomizationUtilities.LoadBoolean(value);
                                break;
                            case PropertyKeys.AutoExpand:
                                mAutoExpand = CustomizationUtilities.LoadBoolean(value);
                                break;
                            case PropertyKeys.AdvancedFilterDataSource:
                                // Stored as given, without write-safe decoding, matching
                                // SaveProperties, which writes this value unencoded.
                                mAdvancedFilterDataSource = value;
                                break;
                            case PropertyKeys.AdvancedFilterEnabled:
                                mAdvancedFilterEnabled = CustomizationUtilities.LoadBoolean(value);
                                break;
                            case PropertyKeys.AdvancedFilterMatchAll:
                                mAdvancedFilterMatchAll = CustomizationUtilities.LoadBoolean(value);
                                break;
                            case PropertyKeys.AdvancedFilterSize:
                                LoadAdvancedFilterSize(value);
                                break;
                            case PropertyKeys.AdvancedFilterLocation:
                                LoadAdvancedFilterLocation(value);
                                break;
                            case PropertyKeys.ColumnSortStates:
                                LoadColumnSortStates(value);
                                break;
                            case PropertyKeys.FindToolbarState:
                                FindToolbarState = MaxToolStripState.TryParse(value, kValueSeparator);
                                break;
                            case PropertyKeys.ViewSelectorToolbarState:
                                ViewSelectorToolbarState = MaxToolStripState.TryParse(value, kValueSeparator);
                                break;
                            case PropertyKeys.SelectionToolbarState:
                                SelectionToolbarState = MaxToolStripState.TryParse(value, kValueSeparator);
                                break;
                            case PropertyKeys.ToolsToolbarState:
                                ToolsToolbarState = MaxToolStripState.TryParse(value, kValueSeparator);
                                break;
                        }
                    }
                }
                catch (ArgumentException)
                {
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null when the base dictionary is null or no width array exists; otherwise it
        /// overwrites this class's keys in the base result.
        /// </summary>
        public override Dictionary<string, string> SaveProperties()
        {
            var result = base.SaveProperties();

            if (result is null || mColumnWidths is null)
            {
                return null;
            }

            string sSeparator = new string(kValueSeparator);

            if (mInstanceName != null)
            {
                result[PropertyKeys.InstanceName.ToString()] =
                    CustomizationUtilities.ConvertValueToWriteSafe(InstanceName);
            }

            if (mVisibleColumns != null)
            {
                string[] safeColumns = new string[mVisibleColumns.Length];
                for (int i = 0; i < mVisibleColumns.Length; ++i)
                {
                    // Each name is encoded separately before joining, because LoadVisibleColumns
                    // splits on commas first and then decodes each piece.
                    safeColumns[i] = CustomizationUtilities.ConvertValueToWriteSafe(mVisibleColumns[i]);
                }

                // The count is written alongside the names, but LoadProperties does not read it
                // back.
                result[PropertyKeys.VisibleColumnsCount.ToString()] = mVisibleColumns.Length.ToString();
                result[PropertyKeys.VisibleColumns.ToString()] = string.Join(sSeparator, safeColumns);
            }

            if (mColumnWidths != null)
            {
                // Widths become plain decimal text, so {120, 80, 200} is stored as "120,80,200".
                string[] values = Array.ConvertAll(mColumnWidths, ConvertIntToString);
                result[PropertyKeys.ColumnWidth.ToString()] = string.Join(sSeparator, values);
            }

            result[PropertyKeys.SelectChildren.ToString()] = SelectChildren.ToString();
            result[PropertyKeys.EditingEnabled.ToString()] = EditingEnabled.ToString();
            result[PropertyKeys.ShowHierarchy.ToString()] = ShowHierarchy.ToString();
            result[PropertyKeys.AutoExpand.ToString()] = AutoExpand.ToString();
            result[PropertyKeys.AdvancedFilterDataSource.ToString()] = AdvancedFilterDataSource;
            result[PropertyKeys.AdvancedFilterEnabled.ToString()] = AdvancedFilterEnabled.ToString();
            result[PropertyKeys.AdvancedFilterMatchAll.ToString()] = AdvancedFilterMatchAll.ToString();

            // A 0 by 0 size counts as empty and is not written, so a later load keeps whatever
            // size the field already holds.
            if (!mAdvancedFilterSize.IsEmpty)
            {
                string[] values = CustomizationUtilities.ConvertSizeToStringArray(mAdvancedFilterSize);
                result[PropertyKeys.AdvancedFilterSize.ToString()] = string.Join(sSeparator, values);
            }

            // A location of (0, 0) equals Point.Empty and is skipped in the same way, so a filter
            // window placed exactly at the origin is not saved.
            if (!mAdvancedFilterLocation.IsEmpty)
            {
                string[] values = ConvertPointToStringArray(mAdvancedFilterLocation);
                result[PropertyKeys.AdvancedFilterLocation.ToString()] = string.Join(sSeparator, values);
            }

            // Always written, even for an empty list, which LoadColumnSortStates reads back as an
            // empty list.
            result[PropertyKeys.ColumnSortStates.ToString()] = ConvertColumnSortStatesToString();

            // The toolbar states are written with the same comma separator that
            // MaxToolStripState.TryParse is given on load.
            result[PropertyKeys.FindToolbarState.ToString()] = FindToolbarState.ToString(sSeparator);
            result[PropertyKeys.ViewSelectorToolbarState.ToString()] = ViewSelectorToolbarState.ToString(sSeparator);
            result[PropertyKeys.SelectionToolbarState.ToString()] = SelectionToolbarState.ToString(sSeparator);
            result[PropertyKeys.ToolsToolbarState.ToString()] = ToolsToolbarState.ToString(sSeparator);

            return result;
        }

        private void LoadInstanceName(string value) => InstanceName = CustomizationUtilities.ConvertWriteSafeToValue(value);

        private void LoadVisibleColumns(string value)
        {
            // Splitting an empty string gives one empty element, so an empty entry loads as a
            // single empty column name rather than an empty array.
            VisibleColumns = value.Split(kValueSeparator);
            for (int i = 0; i < VisibleColumns.Length; ++i)
            {
                VisibleColumns[i] = CustomizationUtilities.ConvertWriteSafeToValue(VisibleColumns[i]);
            }
        }

        private void LoadColumnWidth(string value)
        {
            string[] values = value.Split(kValueSeparator);
            // Pieces that are not integers become -1, so "120,abc,80" loads as {120, -1, 80}.
            ColumnWidth = Array.ConvertAll(values, ConvertStringToInt);
        }

        private void LoadAdvancedFilterSize(string value)
        {
            // The comma-split pieces go to ConvertStringArrayToSize in their saved order, which
            // ConvertSizeToStringArray produced.
            Size sizeValue = CustomizationUtilities.ConvertStringArrayToSize(value.Split(kValueSeparator));
            AdvancedFilterSize = sizeValue;
        }

        private void LoadAdvancedFilterLocation(string value)
        {
            Point msValue = CustomizationUtilities.ConvertStringArrayToPoint(value.Split(kValueSeparator));
            AdvancedFilterLocation = msValue;
        }

        private void LoadColumnSortStates(string value)
        {
            // Clearing first makes a load replace the list instead of appending to it; an empty
            // value therefore leaves no sort states.
            mColumnSortStates.Clear();

            if (value.Length == 0)
            {
                return;
            }

            string[] states = value.Split(kValueSeparator);

            foreach (string state in states)
            {
                // Each piece is decoded before parsing, reversing the per-element encoding done in
                // ConvertColumnSortStatesToString.
                ColumnSortState sortState = ColumnSortState.Parse(CustomizationUtilities.ConvertWriteSafeToValue(state));
                mColumnSortStates.Add(sortState);
            }
        }

        private string ConvertColumnSortStatesToString()
        {
            List<string> lStrings = new List<string>();
            foreach (ColumnSortState sortState in mColumnSortStates)
            {
                lStrings.Add(CustomizationUtilities.ConvertValueToWriteSafe(sortState.ToString()));
            }

            string result = StringUtilities.Join(new string(kValueSeparator), lStrings);
            return result;
        }

        /// <summary>
        /// X comes before Y, so (10, 20) becomes ["10", "20"] and is stored as "10,20", the order
        /// LoadAdvancedFilterLocation passes to ConvertStringArrayToPoint.
        /// </summary>
        private string[] ConvertPointToStringArray(Point point)
        {
            return ConvertIntsToStringArray(point.X, point.Y);
        }

        private string[] ConvertIntsToStringArray(int value1, int value2)
        {
            string[] result = { value1.ToString(), value2.ToString() };
            return result;
        }

        private string ConvertIntToString(int value) => value.ToString();

        /// <summary>
        /// -1 marks a width that could not be parsed; for example "abc" gives -1 and "75" gives 75.
        /// </summary>
        private int ConvertStringToInt(string value)
        {
            int result = 0;
            if (int.TryParse(value, out result))
            {
                return result;
            }
            else
            {
                return -1;
            }
        }

        #endregion

        #region Private Data

        /// <summary>
        /// This one separator is used for every multi-value entry on both save and load, so
        /// changing it changes how stored data is split.
        /// </summary>
        protected static readonly char[] kValueSeparator = { ',' };

        private string[]? mVisibleColumns;
        private int[]? mColumnWidths;
        /// <summary>
        /// Editing, hierarchy display and auto-expand start enabled in a fresh state.
        /// </summary>
        private bool mEditingEnabled = true;
        private bool mShowHierarchy = true;
        private bool mAutoExpand = true;
        private string? mInstanceName;
        private bool mSelectChildren;
        private string mAdvancedFilterDataSource = string.Empty;
        private bool mAdvancedFilterEnabled;
        /// <summary>
        /// Match-all starts enabled, while the advanced filter itself starts disabled.
        /// </summary>
        private bool mAdvancedFilterMatchAll = true;
        private System.Drawing.Size mAdvancedFilterSize;
        private Point mAdvancedFilterLocation = Point.Empty;
        /// <summary>
        /// The sort list and the four toolbar states are created up front, so a fresh instance
        /// never holds null here; SaveProperties relies on this because it calls ToString on each
        /// toolbar state without a null check.
        /// </summary>
        private List<ColumnSortState> mColumnSortStates = new List<ColumnSortState>();
        private MaxToolStripState mFindToolbarState = new MaxToolStripState();
        private MaxToolStripState mViewSelectorToolbarState = new MaxToolStripState();
        private MaxToolStripState mSelectionToolbarState = new MaxToolStripState();
        private MaxToolStripState mToolsToolbarState = new MaxToolStripState();

        /// <summary>
        /// Both constructors assign this as StateName.
        /// </summary>
        private static readonly string ExplorerCustomizationStateName = "Explorer";
        /// <summary>
        /// This table is static and shared by all instances; the static constructor fills it once,
        /// and afterwards it is only read.
        /// </summary>
        private static Dictionary<string, string> kPropertyKeys = new Dictionary<string, string>();

        #endregion
    }
}

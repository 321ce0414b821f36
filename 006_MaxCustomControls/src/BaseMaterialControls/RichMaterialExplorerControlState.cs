/*
 * Holds the rich material explorer's saved settings (thumbnail type and visibility, filter toolbar
 * layout, whether empty maps are traversed, and a set of named filter states) and converts them to
 * and from a string dictionary on top of the base customization state. SaveProperties lets the
 * base class create and fill the dictionary, then adds one entry per name of the nested key enum.
 * LoadProperties lets the base class read first, then matches each entry's key against those enum
 * names and parses its value. Filter states are flattened into one string of alternating keys and
 * values, each made write-safe.
 */
using System;
using System.Collections.Generic;
using ExplorerFramework;
using MaxMaterialBindings;

namespace MaxCustomControls.BaseMaterialControls
{
    public class RichMaterialExplorerControlState : ExplorerCustomizationState
    {
        public RichMaterialExplorerControlState()
            : base()
        {
            // Both constructors set the same StateName; they differ only in the column count
            // passed to the base.
            StateName = DefaultRichMaterialExplorerControlName;
        }

        public RichMaterialExplorerControlState(int aColumnCount)
            : base(aColumnCount)
        {
            StateName = DefaultRichMaterialExplorerControlName;
        }

        public override bool LoadProperties(System.Collections.Generic.Dictionary<string, string> aPropertySet)
        {
            // A null set or a failed base load returns false before any property of this class is
            // touched.
            if (aPropertySet == null || !base.LoadProperties(aPropertySet))
            {
                return false;
            }
            foreach (KeyValuePair<string, string> entry in aPropertySet)
            {
                // An ArgumentException while handling one entry is swallowed, so later entries
                // still load and the method still returns true.
                try
                {
                    // The lookup skips keys that belong to the base class or are unknown, so
                    // Enum.Parse only ever sees names of RichMaterialExplorerControlKeys.
                    if (kPropertyKeys.ContainsKey(entry.Key))
                    {
                        RichMaterialExplorerControlKeys key = (RichMaterialExplorerControlKeys)Enum.Parse(
                            typeof(RichMaterialExplorerControlKeys), entry.Key);
                        switch (key)
                        {
                            case RichMaterialExplorerControlKeys.ThumbnailType:
                                ThumbnailType = LoadThumbnailType(entry.Value);
                                break;
                            case RichMaterialExplorerControlKeys.FilterToolbarState:
                                // The toolbar layout is parsed with the same kValueSeparator that
                                // SaveProperties passes when writing it.
                                FilterToolbarState = MaxToolStripState.TryParse(entry.Value, kValueSeparator);
                                break;
                            case RichMaterialExplorerControlKeys.TraversalEmptyMaps:
                                TraversalEmptyMaps = CustomizationUtilities.LoadBoolean(entry.Value);
                                break;
                            case RichMaterialExplorerControlKeys.DisplayThumbnail:
                                mDisplayThumbnail = CustomizationUtilities.LoadBoolean(entry.Value);
                                break;
                            case RichMaterialExplorerControlKeys.FilterStates:
                                LoadFilterStates(entry.Value);
                                break;
                        }
                    }
                }
                catch (ArgumentException)
                {
                }
            }
            // Returns true even when no entry matched; properties whose keys are absent keep their
            // current values.
            return true;
        }

        public override Dictionary<string, string> SaveProperties()
        {
            // The base class creates the dictionary; if it returns null, nothing is added and null
            // is passed on.
            Dictionary<string, string> properties = base.SaveProperties();
            if (properties == null)
            {
                return null;
            }

            string separatorString = new string(kValueSeparator);

            // Add, not the indexer, is used, so a key the base class had already written would
            // throw ArgumentException here.
            properties.Add(RichMaterialExplorerControlKeys.ThumbnailType.ToString(),
                ThumbnailType.ToString());
            properties.Add(RichMaterialExplorerControlKeys.FilterToolbarState.ToString(),
                FilterToolbarState.ToString(separatorString));

            properties.Add(RichMaterialExplorerControlKeys.TraversalEmptyMaps.ToString(),
                TraversalEmptyMaps.ToString());
            properties.Add(RichMaterialExplorerControlKeys.DisplayThumbnail.ToString(),
                DisplayThumbnail.ToString());

            // Filter states are written only when there are any; with none, no FilterStates key is
            // saved, and loading then leaves the current dictionary untouched.
            SaveFilterStates(properties);
            return properties;
        }

        /// <summary>
        /// Member names are the dictionary keys on both save and load, so renaming a member leaves
        /// earlier saved values unread; the numbers are never written.
        /// </summary>
        protected enum RichMaterialExplorerControlKeys
        {
            ThumbnailType = 0,
            DisplayThumbnail = 1,
            FilterToolbarState = 2,
            TraversalEmptyMaps = 3,
            FilterStates = 4
        }

        public ThumbnailIconType ThumbnailType
        {
            get { return mThumbnailType; }
            set { mThumbnailType = value; }
        }

        public bool DisplayThumbnail
        {
            get { return mDisplayThumbnail; }
            set { mDisplayThumbnail = value; }
        }

        internal MaxToolStripState FilterToolbarState
        {
            get { return mFilterToolbarState; }
            set { mFilterToolbarState = value; }
        }

        internal Dictionary<string, string> FilterStates
        {
            get { return mFilterStates; }
            set { mFilterStates = value; }
        }

        public bool TraversalEmptyMaps
        {
            get { return mTraversalEmptyMaps; }
            set { mTraversalEmptyMaps = value; }
        }

        /// <summary>
        /// Example: {a: 1, b: 2} becomes the array [a, 1, b, 2], each item made write-safe, then
        /// joined with the separator into one string.
        /// </summary>
        private void SaveFilterStates(Dictionary<string, string> dictionary)
        {
            if (FilterStates.Count > 0)
            {
                // Twice the count, because every entry takes one slot for its key and the next
                // slot for its value.
                string[] array = new string[FilterStates.Count * 2];
                int counter = 0;
                foreach (KeyValuePair<string, string> entry in FilterStates)
                {
                    array[counter] = CustomizationUtilities.ConvertValueToWriteSafe(entry.Key);
                    array[counter + 1] = CustomizationUtilities.ConvertValueToWriteSafe(entry.Value);
                    counter += 2;
                }

                string separatorString = new string(kValueSeparator);

                // The indexer is used here, so an existing FilterStates entry is overwritten
                // instead of throwing.
                dictionary[RichMaterialExplorerControlKeys.FilterStates.ToString()] =
                    string.Join(separatorString, array);
            }
        }

        /// <summary>
        /// Replaces the whole dictionary, so states not present in the saved string are dropped
        /// rather than merged.
        /// </summary>
        private void LoadFilterStates(string states)
        {
            FilterStates = new Dictionary<string, string>();
            string[] array = states.Split(CustomizationUtilities.kValueSeparator);
            // Even slots are keys and odd slots their values, each converted back from write-safe
            // form; a repeated key keeps its last value.
            for (int i = 0; i < array.Length; i += 2)
            {
                string key = CustomizationUtilities.ConvertWriteSafeToValue(array[i]);
                string value = CustomizationUtilities.ConvertWriteSafeToValue(array[i + 1]);

                FilterStates[key] = value;
            }
        }

        /// <summary>
        /// Falls back to the small thumbnail when the stored text names no ThumbnailIconType
        /// member.
        /// </summary>
        private ThumbnailIconType LoadThumbnailType(string typeString)
        {
            try
            {
                return (ThumbnailIconType)Enum.Parse(typeof(ThumbnailIconType), typeString);
            }
            catch (ArgumentException)
            {
                return ThumbnailIconType.ThumbnailSmall;
            }
        }

        /// <summary>
        /// Both start non-null, so SaveProperties can call ToString and Count on them even when
        /// nothing was loaded.
        /// </summary>
        private MaxToolStripState mFilterToolbarState = new MaxToolStripState();
        private Dictionary<string, string> mFilterStates = new Dictionary<string, string>();
        private ThumbnailIconType mThumbnailType;
        private bool mDisplayThumbnail;
        private bool mTraversalEmptyMaps;

        private static readonly string DefaultRichMaterialExplorerControlName = "RichMaterialExplorerControl";

        private static Dictionary<string, string> kPropertyKeys;

        /// <summary>
        /// Builds the key lookup once from the enum names, each mapping to itself (ThumbnailType to
        /// ThumbnailType), so LoadProperties can test membership before parsing.
        /// </summary>
        static RichMaterialExplorerControlState()
        {
            kPropertyKeys = new Dictionary<string, string>();
            foreach (string enumString in Enum.GetNames(typeof(RichMaterialExplorerControlKeys)))
            {
                kPropertyKeys[enumString] = enumString;
            }
        }
    }
}

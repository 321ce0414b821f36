using System;
using System.Collections.Generic;
using System.Linq;
using ExplorerFramework;
using MaxCustomControls.CommandSystem;
using MaxMaterialBindings;

namespace MaxCustomControls.BaseMaterialControls
{
    /// <summary>
    /// Persistent, serializable state of a RichMaterialExplorerControl.
    /// </summary>
    public class RichMaterialExplorerControlState : ExplorerCustomizationState
    {
        /// <summary>
        /// Defaults used when a saved property set lacks an entry: small thumbnails, thumbnails
        /// hidden, empty maps not traversed.
        /// </summary>
        ThumbnailIconType mThumbnailType = ThumbnailIconType.Small;
        bool mDisplayThumbnail;
        MaxToolStripState mFilterToolbarState = new MaxToolStripState();
        Dictionary<string, string> mFilterStates = new Dictionary<string, string>();
        bool mTraversalEmptyMaps = false;

        /// <summary>
        /// Key indexes into the property set.  Strings are used as keys rather than bytes
        /// to better support forward and backward compatability between releases of the product
        /// when using bit encoding.
        /// </summary>
        protected enum RichMaterialExplorerControlKeys
        {
            ThumbnailType = 0,
            DisplayThumbnail = 1,
            FilterToolbarState = 2,
            TraversalEmptyMaps = 3,
            FilterStates = 4
        }

        private static readonly string DefaultRichMaterialExplorerControlName = "RichMaterialExplorerControl";
        static Dictionary<string, string> kPropertyKeys;
        /// <summary>
        /// Maps each enum name to itself, so only names of RichMaterialExplorerControlKeys are
        /// treated as this class's keys when loading.
        /// </summary>
        static RichMaterialExplorerControlState()
        {
            kPropertyKeys = new Dictionary<string, string>();
            string[] tmpKeys = Enum.GetNames(typeof(RichMaterialExplorerControlKeys));
            foreach (string tmpKey in tmpKeys)
                kPropertyKeys[tmpKey] = tmpKey;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RichMaterialExplorerControlState() : base()
        {
            this.StateName = DefaultRichMaterialExplorerControlName;
        }

        /// <summary>
        /// Constructor with a column count (1 or 2).
        /// </summary>
        /// <param name="aColumnCount"></param>
        public RichMaterialExplorerControlState(int aColumnCount) : base(aColumnCount)
        {
            this.StateName = DefaultRichMaterialExplorerControlName;
        }

        /// <summary>
        /// Populates some state fields based on the data in the string pairs held in the
        /// aPropertySet.  Any entries that are no longer used will be ignored.
        /// </summary>
        /// <param name="aPropertySet">A property set of the previous state constructed in a
        /// call to SaveProperties()</param>
        /// <returns>False if aPropertySet is null or the base class could not load it;
        /// otherwise true.</returns>
        public override bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            // The base class must load first; if it fails, none of this class's fields are
            // touched.
            if (aPropertySet == null || !base.LoadProperties(aPropertySet))
                return false;

            foreach (KeyValuePair<string, string> property in aPropertySet)
            {
                try
                {
                    // Keys belonging to the base class or to retired entries are skipped here.
                    if (kPropertyKeys.ContainsKey(property.Key))
                    {
                        RichMaterialExplorerControlKeys tmpKey = (RichMaterialExplorerControlKeys)Enum.Parse(typeof(RichMaterialExplorerControlKeys), property.Key);
                        switch (tmpKey)
                        {
                            case RichMaterialExplorerControlKeys.ThumbnailType:
                                ThumbnailType = LoadThumbnailType(property.Value);
                                break;
                            case RichMaterialExplorerControlKeys.FilterToolbarState:
                                FilterToolbarState = MaxToolStripState.TryParse(property.Value, kValueSeparator);
                                break;
                            case RichMaterialExplorerControlKeys.TraversalEmptyMaps:
                                TraversalEmptyMaps = CustomizationUtilities.LoadBoolean(property.Value);
                                break;
                            case RichMaterialExplorerControlKeys.DisplayThumbnail:
                                mDisplayThumbnail = CustomizationUtilities.LoadBoolean(property.Value);
                                break;
                            case RichMaterialExplorerControlKeys.FilterStates:
                                LoadFilterStates(property.Value);
                                break;
                        }
                    }
                }
                catch (ArgumentException ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }
            }
            return true;
        }

        /// <summary>
        /// Constructs a property set from the contained State classes that represents this browser and
        /// the explorer controls controlled by this browser.
        /// </summary>
        /// <returns>A string pair dictionary of all properties that can be saved.</returns>
        public override Dictionary<string, string> SaveProperties()
        {
            // A null from the base class means nothing can be saved, so null is passed on.
            Dictionary<string, string> tmpProperties = base.SaveProperties();
            if (tmpProperties == null)
                return null;

            string tmpStringSeparator = new string(kValueSeparator);
            // Add throws if the base class already wrote one of these keys, so key names must stay
            // distinct across the hierarchy.
            tmpProperties.Add(RichMaterialExplorerControlKeys.ThumbnailType.ToString(), ThumbnailType.ToString());
            tmpProperties.Add(RichMaterialExplorerControlKeys.FilterToolbarState.ToString(), FilterToolbarState.ToString(tmpStringSeparator));
            tmpProperties.Add(RichMaterialExplorerControlKeys.TraversalEmptyMaps.ToString(), TraversalEmptyMaps.ToString());
            tmpProperties.Add(RichMaterialExplorerControlKeys.DisplayThumbnail.ToString(), DisplayThumbnail.ToString());

            SaveFilterStates(tmpProperties);

            return tmpProperties;
        }

        /// <summary>
        /// Writes the filter states as a single separated string into the property set.
        /// </summary>
        private void SaveFilterStates(Dictionary<string, string> dictionary)
        {
            // With no filter states the key is omitted, and a later load keeps the current
            // FilterStates unchanged.
            if (FilterStates.Count > 0)
            {
                // Keys and values alternate in one flat array, for example {a: on, b: off} gives
                // "a", "on", "b", "off" joined by the separator.
                string[] filterStrings = new string[FilterStates.Count * 2];
                int i = 0;
                foreach (KeyValuePair<string, string> keyPair in FilterStates)
                {
                    // Each part is made write-safe so a separator inside a key or value does not
                    // split it on load.
                    filterStrings[i] = CustomizationUtilities.ConvertValueToWriteSafe(keyPair.Key);
                    filterStrings[i + 1] = CustomizationUtilities.ConvertValueToWriteSafe(keyPair.Value);
                    i = i + 2;
                }

                string stringSeparator = new string(kValueSeparator);
                dictionary[RichMaterialExplorerControlKeys.FilterStates.ToString()] = string.Join(stringSeparator, filterStrings);
            }
        }

        private void LoadFilterStates(string states)
        {
            // Replaces rather than merges any filter states already held.
            FilterStates = new Dictionary<string, string>();
            string[] filterStrings = states.Split(CustomizationUtilities.kValueSeparator);
            // Reads the flat list in key and value pairs; an odd count makes filterStrings[i + 1]
            // throw IndexOutOfRangeException, which the ArgumentException handler in
            // LoadProperties does not catch.
            for (int i = 0; i < filterStrings.Length; i = i + 2)
            {
                string key = CustomizationUtilities.ConvertWriteSafeToValue(filterStrings[i]);
                string value = CustomizationUtilities.ConvertWriteSafeToValue(filterStrings[i + 1]);
                // A repeated key keeps the last value read.
                FilterStates[key] = value; // add or update this one
            }
        }

        /// <summary>
        /// Helper function to convert a string to an enumeration.
        /// </summary>
        /// <param name="typeString"></param>
        /// <returns></returns>
        private ThumbnailIconType LoadThumbnailType(string typeString)
        {
            try
            {
                return (ThumbnailIconType)Enum.Parse(typeof(ThumbnailIconType), typeString);
            }
            catch (ArgumentException ex)
            {
                System.Diagnostics.Debug.Write(ex.Message);
                // An unknown or empty thumbnail name falls back to Small.
                return ThumbnailIconType.Small; // if it doesn't parse, just pick one
            }
        }

        /// <summary>
        /// Shows the type of thumbnail the explorer is currently using in the
        /// preview area.
        /// </summary>
        public ThumbnailIconType ThumbnailType
        {
            get { return mThumbnailType; }
            set { mThumbnailType = value; }
        }

        /// <summary>
        /// If true, the materials are displayed with associated thumbnail images.
        /// </summary>
        public bool DisplayThumbnail
        {
            get { return mDisplayThumbnail; }
            set { mDisplayThumbnail = value; }
        }

        /// <summary>
        /// Filter toolbar active state.
        /// </summary>
        internal MaxToolStripState FilterToolbarState
        {
            get { return mFilterToolbarState; }
            set { mFilterToolbarState = value; }
        }

        /// <summary>
        /// Filter states in the material map browser.
        /// </summary>
        internal Dictionary<string, string> FilterStates
        {
            get { return mFilterStates; }
            set { mFilterStates = value; }
        }

        /// <summary>
        /// If true, empty map slots are included when the material tree is traversed.
        /// </summary>
        public bool TraversalEmptyMaps
        {
            get { return mTraversalEmptyMaps; }
            set { mTraversalEmptyMaps = value; }
        }
    }
}

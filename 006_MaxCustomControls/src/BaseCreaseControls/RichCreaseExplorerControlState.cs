/*
 * Holds the crease explorer's filter toolbar layout and filter button states on top of the base
 * customization state, and converts them to and from string key/value pairs. SaveProperties writes
 * the two entries under the names of the enum members, and LoadProperties reads back only keys
 * that match those names. Filter states are flattened into one string of alternating keys and
 * values, and each item is passed through the write-safe conversion in both directions.
 */
using System.Collections.Generic;

namespace MaxCustomControls.BaseCreaseControls
{
    public class RichCreaseExplorerControlState : ExplorerCustomizationState
    {
        #region Private Variables

        /// <summary>
        /// The StateName given by both constructors, which names this state kind when it is stored.
        /// </summary>
        private static readonly string DefaultRichCreaseExplorerControlName = "RichCreaseExplorerControl";

        private MaxToolStripState _mFilterToolbarState = new MaxToolStripState();
        private Dictionary<string, string> _mFilterStates = new Dictionary<string, string>();

        /// <summary>
        /// An enumeration of the valid keys for persisting Properties in this implementation of CustomizationState.
        /// </summary>
        protected enum RichCreaseExplorerControlKeys
        {
            FilterToolbarState,
            FilterStates
        }

        /// <summary>
        /// Maps each enum member name to itself. It is filled once in the static constructor and is
        /// used to test a key before Enum.Parse is called, so unrelated base keys are skipped
        /// rather than parsed.
        /// </summary>
        private static Dictionary<string, string> kPropertyKeys;
        #endregion

        #region RichCreaseExplorerControlState constructors and static initializer

        public RichCreaseExplorerControlState()
        {
            this.StateName = DefaultRichCreaseExplorerControlName;
        }

        public RichCreaseExplorerControlState(int aColumnCount)
            : base(aColumnCount)
        {
            this.StateName = DefaultRichCreaseExplorerControlName;
        }

        static RichCreaseExplorerControlState()
        {
            kPropertyKeys = new Dictionary<string, string>();

            var vRichPropertyKeys = System.Enum.GetNames(typeof(RichCreaseExplorerControlKeys));

            foreach (string vKey in vRichPropertyKeys)
            {
                kPropertyKeys[vKey] = vKey;
            }
        }
        #endregion

        #region ICustomization state

        /// <summary>
        /// Base properties are loaded first, and false is returned if that fails. Every pair is
        /// then scanned, including base entries, but only the two known keys are acted on. An
        /// ArgumentException is swallowed for each pair, so one bad entry does not stop the others.
        /// The method returns true even when neither key is present.
        /// </summary>
        public override bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            if ( aPropertySet == null || !base.LoadProperties(aPropertySet) )
            {
                return false;
            }

            foreach (KeyValuePair<string, string> vPropertyPair in aPropertySet)
            {
                try
                {
                    if (kPropertyKeys.ContainsKey(vPropertyPair.Key))
                    {
                        switch ( (RichCreaseExplorerControlKeys)System.Enum.Parse(typeof(RichCreaseExplorerControlKeys), vPropertyPair.Key) )
                        {
                            case RichCreaseExplorerControlKeys.FilterToolbarState:
                                FilterToolbarState = MaxToolStripState.TryParse( vPropertyPair.Value, ExplorerCustomizationState.kValueSeparator );
                                break;
                            case RichCreaseExplorerControlKeys.FilterStates:
                            {
                                LoadFilterStates(vPropertyPair.Value);
                                break;
                            }
                        }
                    }
                }
                catch (System.ArgumentException) { }
            }

            return true;
        }

        /// <summary>
        /// Dictionary.Add throws if the base result already holds the toolbar key; the filter
        /// states entry is written through the indexer instead.
        /// </summary>
        public override Dictionary<string, string> SaveProperties()
        {
            Dictionary<string, string>    vResult = base.SaveProperties();

            if ( vResult == null )
            {
                return null;
            }

            string vSeparatorString = new string(kValueSeparator);
            vResult.Add(RichCreaseExplorerControlKeys.FilterToolbarState.ToString(), FilterToolbarState.ToString( vSeparatorString ));

            SaveFilterStates( vResult );

            return vResult;
        }
        #endregion

        #region ICreaseCustomizationState Implementation
        internal MaxToolStripState FilterToolbarState
        {
            get { return _mFilterToolbarState; }
            set { _mFilterToolbarState = value; }
        }

        internal Dictionary<string, string> FilterStates
        {
            get { return _mFilterStates; }
            set { _mFilterStates = value; }
        }
        #endregion

        #region Save and Load Filter States
        /// <summary>
        /// Nothing is written when there are no filter states, so an empty set leaves no entry. For
        /// example, two filters give four strings (key1, value1, key2, value2), which are joined
        /// with the separator into one value.
        /// </summary>
        void SaveFilterStates(Dictionary<string, string> dictionary)
        {
            if (FilterStates.Count > 0)
            {
                string[] vStateStrings = new string[FilterStates.Count * 2];

                int i = 0;
                foreach (KeyValuePair<string, string> vKVP in FilterStates)
                {
                    vStateStrings[i] = CustomizationUtilities.ConvertValueToWriteSafe(vKVP.Key);
                    vStateStrings[i + 1] = CustomizationUtilities.ConvertValueToWriteSafe(vKVP.Value);

                    i += 2;
                }

                string vSeparatorString = new string(kValueSeparator);
                dictionary[RichCreaseExplorerControlKeys.FilterStates.ToString()] = string.Join(vSeparatorString, vStateStrings);
            }
        }

        /// <summary>
        /// Replaces the dictionary instead of merging into it, then reads items in pairs: item i is
        /// the key and item i + 1 is its value. For example, a string that splits into k1, v1, k2,
        /// v2 gives two entries. If a key repeats, the later value wins.
        /// </summary>
        void LoadFilterStates(string states)
        {
            FilterStates = new Dictionary<string, string>();

            string[] vStates = states.Split(CustomizationUtilities.kValueSeparator);

            for (int i = 0; i < vStates.Length; i += 2)
            {
                string vKey = CustomizationUtilities.ConvertWriteSafeToValue(vStates[i]);
                string vValue = CustomizationUtilities.ConvertWriteSafeToValue(vStates[i + 1]);

                FilterStates[vKey] = vValue;
            }
        }
        #endregion
    }
}

/*
 * Holds the boolean explorer's filter toolbar layout and filter button states on top of the base
 * customization state, and saves and loads them as string pairs. The two entries use the names of
 * the enum members as keys. Filter states are written as one string of alternating escaped keys
 * and values, and they are read back pair by pair into a new dictionary.
 */
using System.Collections.Generic;

namespace MaxCustomControls.BaseBooleanControls
{
    public class RichBooleanExplorerControlState : ExplorerCustomizationState
    {
        #region Private Variables

        /// <summary>
        /// Assigned as StateName by both constructors to identify this kind of state.
        /// </summary>
        private static readonly string DefaultRichBooleanExplorerControlName = "RichBooleanExplorerControl";

        private MaxToolStripState _mFilterToolbarState = new MaxToolStripState();
        private Dictionary<string, string> _mFilterStates = new Dictionary<string, string>();

        /// <summary>
        /// An enumeration of the valid keys for persisting Properties in this implementation of CustomizationState.
        /// </summary>
        protected enum RichBooleanExplorerControlKeys
        {
            FilterToolbarState,
            FilterStates
        }

        /// <summary>
        /// Holds each enum member name mapped to itself, filled in the static constructor. Keys are
        /// checked against it before Enum.Parse, so other entries in the property set are ignored.
        /// </summary>
        private static Dictionary<string, string> kPropertyKeys;


        #endregion

        #region RichBooleanExplorerControlState constructors and static initializer

        public RichBooleanExplorerControlState()
        {
            this.StateName = DefaultRichBooleanExplorerControlName;
        }

        public RichBooleanExplorerControlState(int aColumnCount)
            : base(aColumnCount)
        {
            this.StateName = DefaultRichBooleanExplorerControlName;
        }

        static RichBooleanExplorerControlState()
        {
            kPropertyKeys = new Dictionary<string, string>();

            var vRichPropertyKeys = System.Enum.GetNames(typeof(RichBooleanExplorerControlKeys));

            foreach (string vKey in vRichPropertyKeys)
            {
                kPropertyKeys[vKey] = vKey;
            }
        }
        #endregion

        #region ICustomization state

        /// <summary>
        /// Requires the base load to succeed before anything else is read. Unknown keys are
        /// skipped, and an ArgumentException from any single pair is swallowed so the remaining
        /// pairs still load. Returns true whether or not either key was found.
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
                        switch ( (RichBooleanExplorerControlKeys)System.Enum.Parse(typeof(RichBooleanExplorerControlKeys), vPropertyPair.Key) )
                        {
                            case RichBooleanExplorerControlKeys.FilterToolbarState:
                                FilterToolbarState = MaxToolStripState.TryParse( vPropertyPair.Value, ExplorerCustomizationState.kValueSeparator );
                                break;
                            case RichBooleanExplorerControlKeys.FilterStates:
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
        /// Starts from the base properties and returns null if the base does. Add throws if the
        /// toolbar key is already present, while the filter states entry is written with the
        /// indexer.
        /// </summary>
        public override Dictionary<string, string> SaveProperties()
        {
            Dictionary<string, string>    vResult = base.SaveProperties();

            if ( vResult == null )
            {
                return null;
            }

            string vSeparatorString = new string(kValueSeparator);
            vResult.Add(RichBooleanExplorerControlKeys.FilterToolbarState.ToString(), FilterToolbarState.ToString( vSeparatorString ));

            SaveFilterStates( vResult );

            return vResult;
        }
        #endregion

        #region IBooleanCustomizationState Implementation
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
        /// Writes no entry when there are no filter states. With three filters, six strings (key,
        /// value, key, value, key, value) are each made write-safe and joined with the separator.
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
                dictionary[RichBooleanExplorerControlKeys.FilterStates.ToString()] = string.Join(vSeparatorString, vStateStrings);
            }
        }

        /// <summary>
        /// Always starts from a fresh dictionary, so loading replaces the earlier states. Items are
        /// taken in pairs as key then value, each reversed with ConvertWriteSafeToValue; if a key
        /// repeats, the last value wins.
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

namespace MaxCustomControls.BaseBooleanControls
{
    using System;
    using System.Collections.Generic;
    using ExplorerFramework;

    /// <summary>
    /// Persisted state for the rich boolean explorer control: adds the filter toolbar layout and
    /// the per-filter state strings to the base customization properties.
    /// </summary>
    public class RichBooleanExplorerControlState : ExplorerCustomizationState
    {
        #region Constructors
        public RichBooleanExplorerControlState()
        {
            this.StateName = DefaultRichBooleanExplorerControlName;
        }

        public RichBooleanExplorerControlState(int aColumnCount) : base(aColumnCount)
        {
            this.StateName = DefaultRichBooleanExplorerControlName;
        }

        /// <summary>
        /// Fills the key lookup once with every enum name, so LoadProperties can skip foreign keys
        /// without Enum.Parse throwing for each of them.
        /// </summary>
        static RichBooleanExplorerControlState()
        {
            foreach (var name in Enum.GetNames(typeof(RichBooleanExplorerControlKeys)))
            {
                kPropertyKeys[name] = name;
            }
        }
        #endregion

        #region Properties

        internal MaxToolStripState FilterToolbarState
        {
            get
            {
                return this.mFilterToolbarState;
            }

            set
            {
                this.mFilterToolbarState = value;
            }
        }

        internal Dictionary<string, string> FilterStates
        {
            get
            {
                return this.mFilterStates;
            }

            set
            {
                this.mFilterStates = value;
            }
        }
        #endregion

        #region Overrides
        public override bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            // A failed base load aborts before any own keys are read, so the two property sets are
            // never half applied.
            if (aPropertySet == null || !base.LoadProperties(aPropertySet))
            {
                return false;
            }

            // Keys are handled one by one; an ArgumentException on one entry drops only that entry
            // and the rest still load.
            foreach (var kvp in aPropertySet)
            {
                try
                {
                    if (kPropertyKeys.ContainsKey(kvp.Key))
                    {
                        switch ((RichBooleanExplorerControlKeys)Enum.Parse(typeof(RichBooleanExplorerControlKeys), kvp.Key))
                        {
                            case RichBooleanExplorerControlKeys.FilterToolbarState:
                                this.FilterToolbarState = MaxToolStripState.TryParse(kvp.Value, kValueSeparator);
                                break;
                            case RichBooleanExplorerControlKeys.FilterStates:
                                this.LoadFilterStates(kvp.Value);
                                break;
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // ignore
                }
            }

            return true;
        }

        public override Dictionary<string, string> SaveProperties()
        {
            // A null from the base is passed through, and then no own keys are added.
            var dictionary = base.SaveProperties();
            if (dictionary == null)
            {
                return null;
            }

            var separator = new string(kValueSeparator);
            // Add throws if the base already holds this key, so the key names must stay distinct
            // from the base ones.
            dictionary.Add(RichBooleanExplorerControlKeys.FilterToolbarState.ToString(), this.FilterToolbarState.ToString(separator));
            this.SaveFilterStates(dictionary);

            return dictionary;
        }
        #endregion

        /// <summary>
        /// Writes the filter states as one flat list key, value, key, value joined by the
        /// separator. An empty dictionary writes no key at all, and loading then keeps the previous
        /// states.
        /// </summary>
        private void SaveFilterStates(Dictionary<string, string> dictionary)
        {
            if (this.FilterStates.Count > 0)
            {
                // Two slots per entry: for 3 filters the array holds 6 strings.
                var stateKeyValues = new string[this.FilterStates.Count * 2];
                var index = 0;
                foreach (var kvp in this.FilterStates)
                {
                    // Each part is made write safe so that a separator inside a key or value does
                    // not shift the pairs on load.
                    stateKeyValues[index] = CustomizationUtilities.ConvertValueToWriteSafe(kvp.Key);
                    stateKeyValues[index + 1] = CustomizationUtilities.ConvertValueToWriteSafe(kvp.Value);
                    index += 2;
                }

                var separator = new string(kValueSeparator);
                dictionary[RichBooleanExplorerControlKeys.FilterStates.ToString()] = string.Join(separator, stateKeyValues);
            }
        }

        /// <summary>
        /// Rebuilds the states from the flat list; the pairs are read back in the order
        /// SaveFilterStates wrote them.
        /// </summary>
        private void LoadFilterStates(string states)
        {
            this.FilterStates = new Dictionary<string, string>();
            var stateKeyValues = states.Split(CustomizationUtilities.kValueSeparator);
            // Steps two at a time, reading each key and its value as one pair.
            for (var index = 0; index < stateKeyValues.Length; index += 2)
            {
                var key = CustomizationUtilities.ConvertWriteSafeToValue(stateKeyValues[index]);
                var value = CustomizationUtilities.ConvertWriteSafeToValue(stateKeyValues[index + 1]);
                // The indexer keeps the last value when a key repeats instead of throwing.
                this.FilterStates[key] = value;
            }
        }

        /// <summary>
        /// Enum names are the stored property keys; renaming a member orphans saved settings.
        /// </summary>
        protected enum RichBooleanExplorerControlKeys
        {
            FilterToolbarState,
            FilterStates,
        };

        private static readonly string DefaultRichBooleanExplorerControlName = "RichBooleanExplorerControl";
        private static Dictionary<string, string> kPropertyKeys = new Dictionary<string, string>();

        private MaxToolStripState mFilterToolbarState = new MaxToolStripState();
        private Dictionary<string, string> mFilterStates = new Dictionary<string, string>();
    }
}

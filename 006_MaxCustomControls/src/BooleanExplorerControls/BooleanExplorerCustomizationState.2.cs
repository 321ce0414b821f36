namespace MaxCustomControls.BooleanExplorerControls
{
    using System;
    using System.Collections.Generic;
    using ManagedServices;

    /// <summary>
    /// A Boolean Explorer Customization State container.  See FormCustomizationState for how
    /// state is managed by this class.
    /// </summary>
    public class BooleanExplorerCustomizationState : FormCustomizationState
    {
        /// <summary>
        /// Name under which this state is stored, assigned in the constructor.
        /// </summary>
        private static readonly string DefaultBooleanExplorerStateName = "BooleanExplorerStates";

        // keep the properties keys in a dictionary for fast lookups
        private static Dictionary<string, string> kPropertyKeys = new Dictionary<string, string>();

        /// <summary>
        /// Used as the splitter distance until a saved value is loaded.
        /// </summary>
        private int mSplitterDistance = 200;

        /// <summary>
        /// Each value is the name of a state that gets saved/loaded automatically by this class.
        /// </summary>
        protected enum BooleanExplorerPropertyKeys
        {
            SplitterDistance,
        }

        /// <summary>
        /// Static constructor to initialize static.
        /// </summary>
        static BooleanExplorerCustomizationState()
        {
            // add the enum names to the dictionary
            foreach (string name in Enum.GetNames(typeof(BooleanExplorerPropertyKeys)))
            {
                // Key and value are both the enum name, so the dictionary acts as a set of
                // recognised keys.
                kPropertyKeys[name] = name;
            }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BooleanExplorerCustomizationState()
        {
            this.StateName = DefaultBooleanExplorerStateName;
        }

        public int SplitterDistance
        {
            get
            {
                return this.mSplitterDistance;
            }
            set
            {
                this.mSplitterDistance = value;
            }
        }

        /// <summary>
        /// Saves the current state of the window to a Customization State.
        /// </summary>
        /// <returns>Filled in property dictionary.</returns>
        public override Dictionary<string, string> SaveProperties()
        {
            // A null base result means nothing is saved, and the splitter value is not added
            // either.
            var propDict = base.SaveProperties();

            // don't save empty or invalid properties
            if (propDict == null)
            {
                return null;
            }

            // Add throws if the base dictionary already holds a SplitterDistance key.
            propDict.Add(BooleanExplorerPropertyKeys.SplitterDistance.ToString(), this.mSplitterDistance.ToString());

            return propDict;
        }

        /// <summary>
        /// Load properties from the passed dictionary into the BooleanExplorerCustomizationState.
        /// </summary>
        /// <param name="dictionary">Dictionary to load up with properties.</param>
        /// <returns>True if successful</returns>
        public override bool LoadProperties(Dictionary<string, string> dictionary)
        {
            // Stops before reading any of this class's keys if the base load fails.
            if (dictionary == null || !base.LoadProperties(dictionary))
            {
                return false;
            }

            // Unknown keys are skipped and a value that does not parse as an integer keeps the
            // current distance, for example "abc" leaves 200.
            foreach (var kvp in dictionary)
            {
                try
                {
                    if (kPropertyKeys.ContainsKey(kvp.Key))
                    {
                        // Only names already found in kPropertyKeys reach Enum.Parse, so any
                        // ArgumentException is caught and ignored per entry.
                        BooleanExplorerPropertyKeys key = (BooleanExplorerPropertyKeys)Enum.Parse(typeof(BooleanExplorerPropertyKeys), kvp.Key);
                        switch (key)
                        {
                            case BooleanExplorerPropertyKeys.SplitterDistance:
                                int distance = 0;
                                if (int.TryParse(kvp.Value, out distance))
                                {
                                    this.SplitterDistance = distance;
                                }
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
    }
}

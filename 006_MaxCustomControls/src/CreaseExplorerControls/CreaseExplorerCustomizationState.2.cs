using System;
using System.Collections.Generic;
using MaxCustomControls;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// Persists the crease explorer's splitter position alongside the base form customization
    /// state.
    /// </summary>
    public class CreaseExplorerCustomizationState : FormCustomizationState
    {
        private static readonly String DefaultCreaseExplorerStateName = "CreaseExplorerStates";
        protected enum CreaseExplorerPropertyKeys
        {
            SplitterDistance
        }
        /// <summary>
        /// Filled by the static constructor with each enum name mapped to itself, so LoadProperties
        /// can skip unknown keys before Enum.Parse.
        /// </summary>
        private static Dictionary<string, string> kPropertyKeys = new Dictionary<string, string>();

        // Class properties
        private int mSplitterDistance = 200;

        // Class methods
        public CreaseExplorerCustomizationState()
        {
            StateName = DefaultCreaseExplorerStateName;
        }

        static CreaseExplorerCustomizationState()
        {
            // Initialize the property keys
            foreach (String property_key_name in System.Enum.GetNames(typeof(CreaseExplorerPropertyKeys)))
            {
                kPropertyKeys[property_key_name] = property_key_name;
            }
        }

        public override Dictionary<string, string> SaveProperties()
        {
            Dictionary<string, string> ret_dictionary = base.SaveProperties();
            // A null base dictionary is passed on as null, so no splitter value is added.
            if (ret_dictionary == null)
            {
                return null;
            }

            // Add throws if the base dictionary already holds a "SplitterDistance" key.
            ret_dictionary.Add(CreaseExplorerPropertyKeys.SplitterDistance.ToString(), mSplitterDistance.ToString());

            return ret_dictionary;
        }

        public override bool LoadProperties(Dictionary<string, string> dictionary)
        {
            // Failure of the base load stops here, so the splitter position is applied only when
            // the base state loaded.
            if (dictionary == null || base.LoadProperties(dictionary) == false)
            {
                return false;
            }

            // Keys not in kPropertyKeys, including base-class keys, are skipped.
            foreach (KeyValuePair<string, string> kvp in dictionary)
            {
                try
                {
                    if (kPropertyKeys.ContainsKey(kvp.Key))
                    {
                        CreaseExplorerPropertyKeys property_key = (CreaseExplorerPropertyKeys)System.Enum.Parse(typeof(CreaseExplorerPropertyKeys), kvp.Key);
                        switch (property_key)
                        {
                            case CreaseExplorerPropertyKeys.SplitterDistance:
                                {
                                    int splitterDistanceValue = 0;
                                    bool success = Int32.TryParse(kvp.Value, out splitterDistanceValue);
                                    // A non-numeric value leaves the current splitter distance
                                    // unchanged. Any parsed value is accepted, including zero or
                                    // negatives.
                                    if (success == true)
                                    {
                                        SplitterDistance = splitterDistanceValue;
                                    }
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // Exception is thrown when trying to convert a string to an enum that doesn't exist.  Property keys that
                    // don't exist (possibly came from a future version of Max) are ignored
                }
            }

            return true;
        }

        public int SplitterDistance
        {
            get { return mSplitterDistance; }
            set { mSplitterDistance = value; }
        }
    }
}

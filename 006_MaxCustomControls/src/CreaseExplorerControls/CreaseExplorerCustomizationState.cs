/*
 * Saves and restores the crease explorer window layout by adding a splitter position to the
 * properties that FormCustomizationState already handles. SaveProperties takes the base dictionary
 * and appends the splitter distance under the enum member name. LoadProperties lets the base read
 * the dictionary first, then walks every entry and skips keys that are not
 * CreaseExplorerPropertyKeys names, as well as values that are not integers. A static table of the
 * enum names, built once, decides which keys belong to this class. The splitter distance is 200
 * until a stored value is loaded.
 */
using System.Collections.Generic;

namespace MaxCustomControls.CreaseExplorerControls
{
    public class CreaseExplorerCustomizationState : FormCustomizationState
    {
        // ---------------------------------------------------------------------
        // Public members
        // ---------------------------------------------------------------------
        #region Public members

        public CreaseExplorerCustomizationState() : base()
        {
            // Replaces the base StateName with this class's fixed default name.
            StateName = DefaultCreaseExplorerStateName;
        }

        public override Dictionary<string, string> SaveProperties()
        {
            // get base properties
            var sPropertyDict = base.SaveProperties();
            // A null result from the base means there is nothing to save, so it is passed on
            // instead of being extended.
            if (sPropertyDict == null)
            {
                return null;
            }

            // add custom properties
            sPropertyDict.Add(CreaseExplorerPropertyKeys.SplitterDistance.ToString(), mSplitterDistance.ToString());
            return sPropertyDict;

        }

        public override bool LoadProperties(Dictionary<string, string> dictionary)
        {
            // If the base fails, the whole load fails and the splitter distance is left unchanged.
            if (dictionary == null || !base.LoadProperties(dictionary))
            {
                return false;
            }

            foreach (var sPair in dictionary)
            {
                int sValue = 0;
                try
                {
                    // Base-class entries share this dictionary; skipping them here keeps
                    // Enum.Parse from throwing on every one of them.
                    if (!kPropertyKeys.ContainsKey(sPair.Key))
                    {
                        continue;
                    }
                    var sEnumKey = (CreaseExplorerPropertyKeys)System.Enum.Parse(typeof(CreaseExplorerPropertyKeys), sPair.Key);
                    switch (sEnumKey)
                    {
                        case CreaseExplorerPropertyKeys.SplitterDistance:
                            // For example, "350" sets 350, while "abc" or an empty string leaves
                            // the previous value (200 if nothing was loaded yet).
                            if (int.TryParse(sPair.Value, out sValue))
                            {
                                SplitterDistance = sValue;
                            }
                            break;
                        default:
                            break;
                    }
                }
                catch (System.ArgumentException)
                {
                }
            }
            // Returns true even when no splitter entry was present or its value was invalid.
            return true;
        }

        public int SplitterDistance
        {
            get
            {
                return mSplitterDistance;
            }
            set
            {
                mSplitterDistance = value;
            }
        }

        #endregion
        // ---------------------------------------------------------------------
        // Private members
        // ---------------------------------------------------------------------
        #region Private members
        
        /// <summary>
        /// Enum that defines properties that can be saved/loaded to/from control states.
        /// </summary>
        protected enum CreaseExplorerPropertyKeys
        {
            SplitterDistance = 0
        }

        /// <summary>
        /// Default used until LoadProperties finds a valid integer entry.
        /// </summary>
        private int mSplitterDistance = 200;

        /// <summary>
        /// Static constructor to build dictionary of enum keys.
        /// </summary>
        static CreaseExplorerCustomizationState()
        {
            // Both keys and values are the enum member names; only the keys are read, as a
            // membership test for loaded entries.
            kPropertyKeys = new Dictionary<string, string>();
            var it = System.Enum.GetNames(typeof(CreaseExplorerPropertyKeys));
            foreach (var property in it)
            {
                kPropertyKeys[property] = property;
            }
        }

        #endregion
        // ---------------------------------------------------------------------
        // Static members
        // ---------------------------------------------------------------------
        #region Static members

        
        private static readonly string DefaultCreaseExplorerStateName = "CreaseExplorerStates";
        private static Dictionary<string, string> kPropertyKeys;


        #endregion
    }
}

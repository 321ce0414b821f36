/*
 * Saved settings for the scene boolean explorer: everything the rich explorer state stores, plus
 * the sort strategy and the object display flag. The two extra values are kept as string entries
 * in the same dictionary as the base settings, keyed by the names of SceneBooleanExplorerKeys.
 * SaveProperties appends them after the base entries, and LoadProperties reads them back after the
 * base has loaded its own. Stored values that cannot be read fall back to sorting by name and
 * displaying objects.
 */
using System;
using System.Collections.Generic;

using MaxBooleanBindings;
using MaxCustomControls.BaseBooleanControls;

namespace MaxCustomControls.BooleanExplorerControls
{
    /// <summary>
    /// The settings for the Scene explorer derive from the
    /// standard settings.  This class creates the settings
    /// that are specific to the Scene Explorer.
    /// </summary>
    public class SceneBooleanExplorerState : RichBooleanExplorerControlState
    {
        #region Enums
        
        /// <summary>
        /// The member names are used as the dictionary keys, so renaming a member orphans values
        /// saved under the old name.
        /// </summary>
        protected enum SceneBooleanExplorerKeys
        {
            DisplayObjects,
            SortStrategy,
        };

        #endregion

        #region Static Ctor.

        static SceneBooleanExplorerState()
        {
            // The key set is built once per type from the enum names; each key maps to itself and
            // serves only for the membership test in LoadProperties.
            kPropertyKeys = new Dictionary<string, string>();

            var keyValues = Enum.GetNames(typeof(SceneBooleanExplorerKeys));
            foreach (var keyValue in keyValues)
            {
                kPropertyKeys[keyValue] = keyValue;
            }
        }
        #endregion

        #region Construction

        public SceneBooleanExplorerState() : base()
        {
            StateName = DefaultSceneBooleanExplorerName;
        }

        public SceneBooleanExplorerState(int aColumnCount) : base(aColumnCount)
        {
            StateName = DefaultSceneBooleanExplorerName;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Load the properties from a dictionary.  This state uses keys
        /// (DisplayObjects, SortStrategy) that aren't in the base state, so check those
        /// keys manually, but call the base class to load all of the others automatically
        /// </summary>
        /// <param name="aPropertySet">The set of properties to load.</param>
        public override bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            // A null dictionary or a failed base load returns false without reading the extra
            // keys.
            if (aPropertySet == null)
            {
                return false;
            }

            if (base.LoadProperties(aPropertySet) == false)
            {
                return false;
            }

            // Every entry is visited, but only keys named in SceneBooleanExplorerKeys pass the
            // check; entries belonging to the base are ignored here.
            foreach (var p in aPropertySet)
            {
                try
                {
                    if (kPropertyKeys.ContainsKey(p.Key))
                    {
                        // The key is known to be a member name at this point, so parsing it to the
                        // enum selects the matching case.
                        switch ((SceneBooleanExplorerKeys)Enum.Parse(typeof(SceneBooleanExplorerKeys), p.Key))
                        {
                            case SceneBooleanExplorerKeys.DisplayObjects:
                                // bool.TryParse accepts "True" or "false" in any letter case; a
                                // value such as "yes" fails and leaves objects displayed.
                                if (!bool.TryParse(p.Value, out mDisplayObjects))
                                {
                                    mDisplayObjects = true;
                                }
                                break;
                            case SceneBooleanExplorerKeys.SortStrategy:
                                // For example, "Name" restores SceneBooleanSortStrategy.Name, and
                                // a string naming no member also falls back to Name.
                                SortStrategy = LoadSortStrategy(p.Value);
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch (ArgumentException)
                {
                    continue;
                }
            }
            // Returns true even when neither extra key was present, leaving the current field
            // values in place.
            return true;
        }

        /// <summary>
        /// Save the properties into a dictionary.  This state uses keys
        /// (DisplayObjects, SortStrategy) that aren't in the base state, so add
        /// those keys manually, but call the base class to save all of the others automatically.
        /// </summary>
        /// <returns>The properties dictionary, or null.</returns>
        public override Dictionary<string, string> SaveProperties()
        {
            var aPropertySet = base.SaveProperties();
            if (aPropertySet == null)
            {
                return null;
            }

            // Dictionary.Add throws if the base has already written either key, so the base must
            // not use these names.
            aPropertySet.Add(SceneBooleanExplorerKeys.DisplayObjects.ToString(), DisplayObjects.ToString());
            aPropertySet.Add(SceneBooleanExplorerKeys.SortStrategy.ToString(),   SortStrategy.ToString());
            return aPropertySet;
        }
        #endregion

        #region Public Accessors

        public SceneBooleanSortStrategy SortStrategy
        {
            get { return mSortStrategy; }
            set { mSortStrategy = value; }
        }

        public bool DisplayObjects
        {
            get { return mDisplayObjects; }
            set { mDisplayObjects = value; }
        }
        #endregion

        #region Private Methods
        private SceneBooleanSortStrategy LoadSortStrategy(string typeString)
        {
            try
            {
                // Enum.Parse here is case-sensitive and also accepts a numeric string; a null
                // string throws ArgumentNullException, which derives from ArgumentException and so
                // also yields Name.
                return (SceneBooleanSortStrategy)Enum.Parse(typeof(SceneBooleanSortStrategy), typeString);
            }
            catch (ArgumentException)
            {
                return SceneBooleanSortStrategy.Name;
            }
        }
        #endregion

        #region Private Members
        private SceneBooleanSortStrategy        mSortStrategy;
        /// <summary>
        /// Starts true, so a state that never loads a value displays objects.
        /// </summary>
        private bool                            mDisplayObjects = true;
        
        private static readonly string DefaultSceneBooleanExplorerName = "SceneBooleanExplorer";
        #endregion

        #region Static Data Members
        
        // The collection of keys that this class wants to save to state.
        // This class loads these keys and persists them to file,
        // and loads and saves all keys in the base classes
        // by calling the base class load and save methods.
        static private Dictionary<string, string> kPropertyKeys;

        #endregion
    }
}

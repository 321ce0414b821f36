using System;
using System.Collections.Generic;
using MaxCustomControls.BaseMaterialControls;
using MaxCustomControls.CommandSystem;
using MaxCustomControls.Resources;
using MaxMaterialBindings;

namespace MaxCustomControls.MaterialExplorerControls
{
    /// Holds all the relevant configuration data for a SceneMaterialExplorerControl.
    /// In particular this holds all of the MaterialExplorerControl's States.
    public class SceneMaterialExplorerState : RichMaterialExplorerControlState
    {
        #region Special properties

        /// Gets or sets the SceneMaterialSortStrategy of the MaterialExplorerControl.
        public SceneMaterialSortStrategy SortStrategy
        {
            get { return mSortStrategy; }
            set { mSortStrategy = value; }
        }

        /// Whether or not Objects are shown in the MaterialExplorerControl.
        /// Setting this property does NOT refresh the presenter.
        public bool DisplayObjects
        {
            get { return mDisplayObjects; }
            set { mDisplayObjects = value; }
        }
        #endregion

        #region Constructors and hard-coded default properties

        /// Constructs a SceneMaterialExplorerState with the default settings.
        public SceneMaterialExplorerState()
        {
            // Both constructors set the same name, so saved settings from either path are keyed
            // alike.
            StateName = DefaultSceneMaterialExplorerName;
        }

        /// Constructs a SceneMaterialExplorerState with the default settings
        /// given a column count.
        /// The number of columns to populate
        public SceneMaterialExplorerState(int aColumnCount)
            : base(aColumnCount)
        {
            StateName = DefaultSceneMaterialExplorerName;
        }
        #endregion

        #region Load and save

        /// <summary>
        /// Every enum name maps to itself, so ContainsKey can filter out unknown keys before
        /// Enum.Parse is tried.
        /// </summary>
        static SceneMaterialExplorerState()
        {
            kPropertyKeys = new Dictionary<string, string>();
            foreach (string property in Enum.GetNames(typeof(SceneMaterialExplorerKeys)))
            {
                kPropertyKeys[property] = property;
            }
        }

        /// Loads the settings of a MaterialExplorerControl from a dictionary.
        public override bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            // If the base rejects the set, none of this class's keys are applied and the load
            // reports failure.
            if (aPropertySet == null || !base.LoadProperties(aPropertySet))
            {
                return false;
            }

            foreach (KeyValuePair<string, string> pair in aPropertySet)
            {
                try
                {
                    // Keys owned by the base class also pass through this loop and are skipped
                    // here.
                    if (kPropertyKeys.ContainsKey(pair.Key))
                    {
                        switch ((SceneMaterialExplorerKeys)Enum.Parse(typeof(SceneMaterialExplorerKeys), pair.Key))
                        {
                            case SceneMaterialExplorerKeys.DisplayObjects:
                                // TryParse writes false on failure, so the field is reset to true
                                // afterwards to keep the default.
                                if (!Boolean.TryParse(pair.Value, out mDisplayObjects))
                                {
                                    mDisplayObjects = true;
                                }
                                break;
                            case SceneMaterialExplorerKeys.SortStrategy:
                                // Goes through LoadSortStrategy, so an unknown name falls back to
                                // ByMaterial instead of throwing.
                                SortStrategy = LoadSortStrategy(pair.Value);
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // In the unlikely event that we encounter some properties that we don't know about
                    // we can just ignore them... They'll be overridden on the next load/save.
                }
            }
            return true;
        }

        /// Saves the settings of a SceneMaterialExplorerControl to a dictionary.
        public override Dictionary<string, string> SaveProperties()
        {
            Dictionary<string, string> retDict = base.SaveProperties();
            if (retDict == null)
            {
                return null;
            }

            // Add throws if the base dictionary already holds either key, so base key names must
            // stay distinct from these.
            retDict.Add(SceneMaterialExplorerKeys.DisplayObjects.ToString(), DisplayObjects.ToString());
            retDict.Add(SceneMaterialExplorerKeys.SortStrategy.ToString(), SortStrategy.ToString());
            return retDict;
        }

        /// Converts a string into a sort strategy.  Is gracious if the strategy is not recognized, and will return a default.
        ///  A string corresponding to a SceneMaterialSortStrategy namestring
        ///  The SceneMaterialSortStrategy of the string.
        private SceneMaterialSortStrategy LoadSortStrategy(string typeString)
        {
            try
            {
                // Enum.Parse is case-sensitive here and also accepts numeric strings, including
                // numbers with no named value.
                return (SceneMaterialSortStrategy)Enum.Parse(typeof (SceneMaterialSortStrategy), typeString);
            }
            catch (ArgumentException)
            {
                // Null, empty or unknown names all fall back to ByMaterial.
                return SceneMaterialSortStrategy.ByMaterial;
            }
        }

        /// A list of all the keys that we expect to be storing in our dictionary.
        protected enum SceneMaterialExplorerKeys
        {
            /// <summary>
            /// These names are the literal dictionary keys; renaming a member breaks loading of
            /// settings saved under the old name.
            /// </summary>
            DisplayObjects,
            SortStrategy
        }
        #endregion

        #region Default values

        // Shows objects in the material explorer.
        private bool mDisplayObjects = true;

        // Sorting strategy, which can be by object or by material.
        private SceneMaterialSortStrategy mSortStrategy;

        // Override name...
        private static readonly string DefaultSceneMaterialExplorerName = "SceneMaterialExplorer";

        // The keys that are recognized when loading properties.
        private static Dictionary<string, string> kPropertyKeys;
        #endregion
    }
}

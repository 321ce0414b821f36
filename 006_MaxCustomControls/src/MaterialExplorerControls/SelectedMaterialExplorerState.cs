/*
 * Saves and restores the settings of the selection-following material view as string pairs, on top
 * of whatever the base state already stores. SaveProperties adds two flags to the base dictionary.
 * LoadProperties reads them back only after the base has accepted the same dictionary. A static
 * table of the enum's names lets LoadProperties pick out its own keys and pass over the base's.
 * Both flags start true, so a dictionary missing either key leaves that flag at true or at its
 * last value.
 */
namespace MaxCustomControls.MaterialExplorerControls
{
    using System;
    using System.Collections.Generic;

    using MaxCustomControls.BaseMaterialControls;

    // Type 'SelectedMaterialExplorerState'.
    public class SelectedMaterialExplorerState : RichMaterialExplorerControlState
    {
        #region Types.

        /// <summary>
        /// The member names double as the dictionary keys, so after renaming one, settings stored
        /// under the old name are ignored on load.
        /// </summary>
        protected enum SelectedMaterialExplorerPropertyKeys
        {
            SyncToMaterialExplorer,
            SyncToMaterialLevel
        }

        #endregion Types.

        #region Constructors.
        public SelectedMaterialExplorerState()
        {
            // Both constructors set the same default name; the second only passes the column count
            // through to the base.
            StateName = DefaultSelectedMaterialExplorerName;
        }

        public SelectedMaterialExplorerState(int aColumnCount)
            : base(aColumnCount)
        {
            StateName = DefaultSelectedMaterialExplorerName;
        }

        #endregion Constructors.

        #region Public Methods.

        public override Dictionary<string, string> SaveProperties()
        {
            // The base builds the dictionary first and these two entries are appended to it.
            Dictionary<string, string> dict = base.SaveProperties();
            // A null from the base is passed on instead of a dictionary holding only these two
            // entries; otherwise values are written with bool.ToString, so the defaults come out
            // as "SyncToMaterialExplorer" -> "True" and "SyncToMaterialLevel" -> "True".
            if (dict == null)
            {
                return null;
            }

            // mSyncToMaterialExplorer
            dict.Add(SelectedMaterialExplorerPropertyKeys.SyncToMaterialExplorer.ToString(), mSyncToMaterialExplorer.ToString());  // a bool.

            // mSyncToMaterialLevel
            dict.Add(SelectedMaterialExplorerPropertyKeys.SyncToMaterialLevel.ToString(), mSyncToMaterialLevel.ToString());  // a bool.

            return dict;
        }

        public override bool LoadProperties(Dictionary<string, string> dictionary)
        {
            if (dictionary == null)
            {
                return false;
            }

            // Base keys are handled first; if the base rejects the dictionary, false is returned
            // and the flags here are left untouched.
            if (!base.LoadProperties(dictionary))
            {
                return false;
            }

            foreach (KeyValuePair<string, string> kvp in dictionary)
            {
                // An ArgumentException from one entry is swallowed so that the rest of the
                // dictionary still loads.
                try
                {
                    // Only keys named in the enum reach Enum.Parse; base and unknown keys are
                    // skipped here, so every name that is parsed is one the enum defines.
                    if (kPropertyKeys.ContainsKey(kvp.Key))
                    {
                        SelectedMaterialExplorerPropertyKeys key = (SelectedMaterialExplorerPropertyKeys)(Enum.Parse(typeof(SelectedMaterialExplorerPropertyKeys), kvp.Key));
                        switch (key)
                        {
                            case SelectedMaterialExplorerPropertyKeys.SyncToMaterialExplorer:
                                mSyncToMaterialExplorer = CustomizationUtilities.LoadBoolean(kvp.Value);
                                break;

                            case SelectedMaterialExplorerPropertyKeys.SyncToMaterialLevel:
                                mSyncToMaterialLevel = CustomizationUtilities.LoadBoolean(kvp.Value);
                                break;

                            default:    
                                break;
                        }
                    }
                }
                catch (System.ArgumentException)
                {
                }
            }

            // True is returned even when neither key was present or an entry was skipped.
            return true;
        }

        #endregion Public Methods.

        #region Properties.

        public bool SyncToMaterialExplorer
        {
            get { return mSyncToMaterialExplorer; }
            set { mSyncToMaterialExplorer = value; }
        }

        public bool SyncToMaterialLevel
        {
            get { return mSyncToMaterialLevel; }
            set { mSyncToMaterialLevel = value; }
        }

        #endregion Properties.

        #region Data Members.

        private bool mSyncToMaterialExplorer = true;
        private bool mSyncToMaterialLevel = true;

        private MaxToolStripState mMaterialToolsToolbarState = new MaxToolStripState();

        private static readonly string DefaultSelectedMaterialExplorerName = "SelectedMaterialExplorer";

        private static Dictionary<string, string> kPropertyKeys;

        #endregion Data Members.

        #region Static Initializer.

        /// <summary>
        /// Fills kPropertyKeys once per type with each enum name mapped to itself, for example
        /// "SyncToMaterialLevel" -&gt; "SyncToMaterialLevel".
        /// </summary>
        static SelectedMaterialExplorerState()
        {
            kPropertyKeys = new Dictionary<string, string>();

            // Add all the SelectedMaterialExplorerState property keys into our dictionary.
            foreach (string key in System.Enum.GetNames(typeof(SelectedMaterialExplorerPropertyKeys)))
            {
                kPropertyKeys[key] = key;
            }
        }

        #endregion
    }
}

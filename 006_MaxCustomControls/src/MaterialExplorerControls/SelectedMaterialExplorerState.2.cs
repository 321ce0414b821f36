using System;
using System.Collections.Generic;

using MaxCustomControls.BaseMaterialControls;

namespace MaxCustomControls.MaterialExplorerControls
{
    #region SelectedMaterialExplorerState

    /// <summary>
    /// Adds the two sync flags to the rich explorer state. Both default to true, so a saved set
    /// that lacks either key leaves that view following the main browser and the material level.
    /// </summary>
    public class SelectedMaterialExplorerState : RichMaterialExplorerControlState
    {
        #region Constructors

        public SelectedMaterialExplorerState()
        {
            StateName = DefaultSelectedMaterialExplorerName;
        }

        public SelectedMaterialExplorerState(int aColumnCount)
            : base(aColumnCount)
        {
            StateName = DefaultSelectedMaterialExplorerName;
        }

        #endregion Constructors

        #region Enums

        protected enum SelectedMaterialExplorerPropertyKeys
        {
            SyncToMaterialExplorer,
            SyncToMaterialLevel,
        }

        #endregion Enums

        #region Members

        private bool mSyncToMaterialExplorer = true;
        private bool mSyncToMaterialLevel = true;
        private MaxToolStripState mMaterialToolsToolbarState = new MaxToolStripState();
        private static readonly string DefaultSelectedMaterialExplorerName = "SelectedMaterialExplorer";

        #endregion Members

        #region Operators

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

        #endregion Operators

        #region Functions

        public override Dictionary<string, string> SaveProperties()
        {
            Dictionary<string, string> dict = base.SaveProperties();
            if (dict == null)
                return null;

            // Dictionary.Add throws ArgumentException if a base class has already written the same
            // key, so key names must stay unique across the whole state chain.
            dict.Add(SelectedMaterialExplorerPropertyKeys.SyncToMaterialExplorer.ToString(), mSyncToMaterialExplorer.ToString());
            dict.Add(SelectedMaterialExplorerPropertyKeys.SyncToMaterialLevel.ToString(), mSyncToMaterialLevel.ToString());
            
            return dict;
        }

        /// <summary>
        /// Fills kPropertyKeys with this class's own enum names. Static field initializers run
        /// before the static constructor body, so the field declared at the bottom already exists
        /// here.
        /// </summary>
        static SelectedMaterialExplorerState()
        {
            foreach (string key in Enum.GetNames(typeof(SelectedMaterialExplorerPropertyKeys)))
            {
                kPropertyKeys[key] = key;
            }
        }

        /// <summary>
        /// Base properties load first. If the base load fails, this returns false before any sync
        /// flag is touched.
        /// </summary>
        public override bool LoadProperties(Dictionary<string, string> dictionary)
        {
            if (dictionary == null || !base.LoadProperties(dictionary))
                return false;

            foreach (KeyValuePair<string, string> kvp in dictionary)
            {
                try
                {
                    // Keys owned by base classes or by other states are skipped, so they never
                    // reach Enum.Parse.
                    if (kPropertyKeys.ContainsKey(kvp.Key))
                    {
                        switch ((SelectedMaterialExplorerPropertyKeys)Enum.Parse(typeof(SelectedMaterialExplorerPropertyKeys), kvp.Key))
                        {
                            case SelectedMaterialExplorerPropertyKeys.SyncToMaterialExplorer:
                                mSyncToMaterialExplorer = CustomizationUtilities.LoadBoolean(kvp.Value);
                                break;
                            case SelectedMaterialExplorerPropertyKeys.SyncToMaterialLevel:
                                mSyncToMaterialLevel = CustomizationUtilities.LoadBoolean(kvp.Value);
                                break;
                        }
                    }
                }
                catch (ArgumentException) { }
            }
            
            return true;
        }

        #endregion Functions

        private static Dictionary<string, string> kPropertyKeys = new Dictionary<string, string>();
    }

    #endregion SelectedMaterialExplorerState
}

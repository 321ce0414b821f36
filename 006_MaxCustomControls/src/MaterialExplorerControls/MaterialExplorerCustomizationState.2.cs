using System;
using System.Collections.Generic;

namespace MaxCustomControls.MaterialExplorerControls
{
    #region MaterialExplorerCustomizationState

	/// <summary>
	/// Adds the splitter position to the form state and saves it under the key "SplitterDistance".
	/// </summary>
	public class MaterialExplorerCustomizationState : FormCustomizationState
	{
		#region Constructors

		public MaterialExplorerCustomizationState()
		{
			StateName = DefaultMaterialExplorerStateName;
		}

		#endregion Constructors

		#region Enums

        protected enum MaterialExplorerPropertyKeys
        {
            SplitterDistance,
        }

        #endregion Enums

        #region Members

        /// <summary>
        /// Used whenever no saved value loads, for example when the key is absent or the value is
        /// not an integer.
        /// </summary>
        private int mSplitterDistance = 200;
        private static readonly string DefaultMaterialExplorerStateName = "MaterialExplorerStates";

        #endregion Members

        #region Operators

        public int SplitterDistance
        {
            get { return mSplitterDistance; }
            set { mSplitterDistance = value; }
        }

        #endregion Operators

        #region Functions

        public override Dictionary<String, String> SaveProperties()
        {
            Dictionary<String, String> baseDictionary = base.SaveProperties();

            // A null result from the base save is passed on unchanged, so no partial dictionary is
            // produced.
            if (baseDictionary == null)
                return null;

            baseDictionary.Add(MaterialExplorerPropertyKeys.SplitterDistance.ToString(), mSplitterDistance.ToString());

            return baseDictionary;
        }
        
        static MaterialExplorerCustomizationState()
        {
            foreach (string key in Enum.GetNames(typeof(MaterialExplorerPropertyKeys)))
            {
                kPropertyKeys[key] = key;
            }
        }
        
		public override bool LoadProperties(Dictionary<String, String> dictionary)
		{
			if (dictionary == null || !base.LoadProperties(dictionary))
				return false;

			foreach (KeyValuePair<String, String> kvp in dictionary)
			{
				try
				{
					if (kPropertyKeys.ContainsKey(kvp.Key))
					{
						MaterialExplorerPropertyKeys key = (MaterialExplorerPropertyKeys)Enum.Parse(typeof(MaterialExplorerPropertyKeys), kvp.Key);
						switch (key)
						{
							case MaterialExplorerPropertyKeys.SplitterDistance:
								int result = 0;
								// Text that is not an integer, such as "abc" or "", leaves the
								// previous distance in place. Any integer is accepted, including 0
								// and negative values.
								if ((Int32.TryParse(kvp.Value, out result)) == true)
								{
									SplitterDistance = result;
								}
								break;
						}
					}
				}
				catch (ArgumentException) { }
			}
			return true;
		}

	    #endregion Functions

        private static Dictionary<String, String> kPropertyKeys = new Dictionary<string, string>();
	}

    #endregion MaterialExplorerCustomizationState
}

using MaxBooleanBindings;
using MaxCustomControls.BaseBooleanControls;
using System;
using System.Collections.Generic;

namespace MaxCustomControls.BooleanExplorerControls
{
    /// <summary>
    /// Stores the states of a SceneBooleanExplorer
    /// </summary>
    public class SceneBooleanExplorerState : RichBooleanExplorerControlState
    {
		/// <summary>
		/// The member names are the persisted keys, so renaming one makes existing saved settings
		/// unreadable.
		/// </summary>
		protected enum SceneBooleanExplorerKeys
		{
			DisplayObjects,
			SortStrategy
		}

        /// <summary>
        /// Name of the configuration property.
        /// </summary>
        private static readonly string DefaultSceneBooleanExplorerName = "SceneBooleanExplorer";

        #region Constructors
        public SceneBooleanExplorerState()
        {
            StateName = DefaultSceneBooleanExplorerName;
        }

		public SceneBooleanExplorerState(int aColumnCount) : base(aColumnCount)
		{
			StateName = DefaultSceneBooleanExplorerName;
        }
        #endregion

		#region Configuration properties
		public SceneBooleanSortStrategy SortStrategy {
			get	{ return this.mSortStrategy; }
			set	{ this.mSortStrategy = value; }
		}

		public bool DisplayObjects {
			get	{ return this.mDisplayObjects; }
			set	{ this.mDisplayObjects = value; }
		}
		#endregion

        /// <summary>
        /// Loads & updates this state from a list of properties read from persistent storage.
        /// </summary>
        public override bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            if (aPropertySet == null || !base.LoadProperties(aPropertySet))
                return false;

            foreach (KeyValuePair<string, string> kvp in aPropertySet)
            {
                try
                {
                    if (kPropertyKeys.ContainsKey(kvp.Key))
                    {
						switch ((SceneBooleanExplorerKeys)Enum.Parse(typeof(SceneBooleanExplorerKeys), kvp.Key))
						{
							case SceneBooleanExplorerKeys.DisplayObjects:
								// A value that cannot be parsed falls back to true, which matches
								// the field's initial value.
								if (!bool.TryParse(kvp.Value, out mDisplayObjects))
									mDisplayObjects = true;
								break;
							case SceneBooleanExplorerKeys.SortStrategy:
								SortStrategy = LoadSortStrategy(kvp.Value);
								break;
						}
                    }
                }
                catch (ArgumentException)
                {
					// Invalid key
					continue;
                }
            }
            return true;
        }

        /// <summary>
        /// Serializes properties for persistent storage
        /// </summary>
        /// <returns>A dictionary of string keys/ string values of the current configuration</returns>
        public override Dictionary<string, string> SaveProperties()
        {
            Dictionary<string, string> props = base.SaveProperties();

            if (props == null)
                return null;

            // Add throws if the base already wrote a key with the same name.
            props.Add(SceneBooleanExplorerKeys.DisplayObjects.ToString(), DisplayObjects.ToString());
			props.Add(SceneBooleanExplorerKeys.SortStrategy.ToString(), SortStrategy.ToString());

			return props;
        }

		private SceneBooleanSortStrategy LoadSortStrategy(string typeString)
		{
			try
			{
				return (SceneBooleanSortStrategy)Enum.Parse(typeof(SceneBooleanSortStrategy), typeString);
			}
			catch (ArgumentException )
			{
				// Unknown or empty strings fall back to None.
				return SceneBooleanSortStrategy.None;
			}
		}

		private SceneBooleanSortStrategy mSortStrategy;
		private bool mDisplayObjects = true;

		private static Dictionary<string, string> kPropertyKeys;
		/// <summary>
		/// Builds the set of recognised keys once from the enum names.
		/// </summary>
		static SceneBooleanExplorerState() 
		{
			kPropertyKeys = new Dictionary<string, string>();
			foreach (string key in Enum.GetNames(typeof(SceneBooleanExplorerKeys)))
				kPropertyKeys[key] = key;
		}
	}
}

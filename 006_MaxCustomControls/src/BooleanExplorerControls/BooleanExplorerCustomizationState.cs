/*
 * Saved window state that adds a splitter distance to what FormCustomizationState stores. The
 * values travel as a dictionary of strings. SaveProperties adds the distance under the key
 * SplitterDistance to the base dictionary. LoadProperties lets the base read the dictionary first
 * and then picks out the keys it knows. A static table built from the enum's names decides which
 * keys are recognized, so each new enum member becomes a valid key.
 */
using System;
using System.Collections.Generic;

namespace MaxCustomControls.BooleanExplorerControls
{
	/// <remarks>
	/// DO NOT ADD DEPENDANCIES TO THIS CLASS!
	/// </remarks>
	public class BooleanExplorerCustomizationState : FormCustomizationState
	{
		#region Nested Enums
		/// <summary>
		/// Each member's name is the exact key written by SaveProperties and matched by
		/// LoadProperties.
		/// </summary>
		protected enum BooleanExplorerPropertyKeys
		{
			SplitterDistance,
		}
		#endregion
		#region Private Members

		private static readonly string DefaultBooleanExplorerStateName = "BooleanExplorerStates";
		/// <summary>
		/// This default stays when nothing is loaded or when the stored text is not an int.
		/// </summary>
		private int mSplitterDistance = 200;

		/// <summary>
		/// Maps each enum name to itself and serves only as a membership test before Enum.Parse. It
		/// is filled once by the static constructor and shared by all instances.
		/// </summary>
		private static Dictionary<String, String> kPropertyKeys = new Dictionary<string,string>();

		#endregion

		#region Constructors
		public BooleanExplorerCustomizationState() : base()
		{
			StateName = DefaultBooleanExplorerStateName;
		}
		#endregion
		#region Static Constructor
		static BooleanExplorerCustomizationState()
		{
			// add the valid keys to static the dictionary
			foreach (string key in Enum.GetNames(typeof(BooleanExplorerPropertyKeys)))
			{
				kPropertyKeys[key] = key;
			}
		}
		#endregion

		#region Public Accessors
		
		public override Dictionary<string, string> SaveProperties()
		{
			Dictionary<String, String> properties = base.SaveProperties();

			// A null from the base is passed on, and no splitter entry is added.
			if (properties == null)
			{
				return null;
			}
			// Add throws ArgumentException if the base dictionary already holds a SplitterDistance
			// key. For example, a distance of 250 is stored as the pair SplitterDistance, "250".
			properties.Add(BooleanExplorerPropertyKeys.SplitterDistance.ToString(), mSplitterDistance.ToString());

			return properties;
		}

		/// <summary>
		/// Treats the incoming dictionary as key, value pairs and attempts to interpret it as relating to known properties of this object.
		/// Unknown keys and properties that aren't understood are ignored. The class considers itself valid for as long as it can parse the
		/// entire dictionary.
		/// </summary>
		/// <param name="dictionary">key value pair list to try to set properties to. The keys are from BooleanExplorerPropertyKeys enum.</param>
		/// <returns>true when we were able to load all of the keys.</returns>
		public override bool LoadProperties(Dictionary<string, string> dictionary)
		{
			if (dictionary == null)
			{
				return false;
			}
			
			// When the base rejects the dictionary, nothing is applied here and the splitter
			// distance keeps its current value.
			if (!base.LoadProperties(dictionary))
			{
				return false;
			}

			foreach (KeyValuePair<String, String> pair in dictionary)
			{
				try 
				{
					// Keys match case-sensitively. Keys belonging to the base, and unknown keys,
					// are skipped.
					if (kPropertyKeys.ContainsKey(pair.Key))
					{
						// A key found in the table always parses. Any ArgumentException is still
						// caught per entry, so one bad pair does not end the loop.
						switch ((BooleanExplorerPropertyKeys)Enum.Parse(typeof(BooleanExplorerPropertyKeys), pair.Key))
						{
						case BooleanExplorerPropertyKeys.SplitterDistance:
							int temp = 0;
							// "180" sets the distance to 180. Text such as "wide" is ignored and
							// the previous distance stays. Negative numbers parse and are kept.
							if (int.TryParse(pair.Value, out temp))
							{
								SplitterDistance = temp;
							}
							break;
										
						default:
							break;
						}
						
					}
				}
				catch (ArgumentException)
				{}
			}
			
			// True once the base has accepted the dictionary, whether or not the splitter value
			// parsed.
			return true;
		}

		public int SplitterDistance
		{
			get { return mSplitterDistance; }
			// There is no range check, so zero or negative values are stored as given.
			set { mSplitterDistance = value; }
		}
		
		#endregion
	}//BooleanExplorerCustomizationState class
}//namespace

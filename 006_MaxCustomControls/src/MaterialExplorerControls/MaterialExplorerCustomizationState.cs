/*
 * Adds a splitter distance to the form customization state and saves and loads it as a string
 * key/value pair next to the base properties. Keys are the enum member names; the static
 * constructor collects them so that loading skips keys it does not know. Saving adds to the base
 * dictionary, and loading applies the splitter only after the base load succeeds.
 */
using System.Collections.Generic;

using SceneExplorer;
using ExplorerFramework;
using CSharpUtilities;

namespace MaxCustomControls.MaterialExplorerControls
{
	/// <summary>
	/// Material Explorer customization state.
	/// </summary>
	public class MaterialExplorerCustomizationState : FormCustomizationState
	{
		protected enum MaterialExplorerPropertyKeys
		{
			SplitterDistance = 0,
		};

		/// <summary>
		/// Used as StateName by the constructor.
		/// </summary>
		private static readonly string DefaultMaterialExplorerStateName = "MaterialExplorerStates";
		private static Dictionary<string, string> kPropertyKeys = null;

		/// <summary>
		/// 200 until it is loaded or set; the default subclass sets 426.
		/// </summary>
		private int mSplitterDistance = 200;

		public MaterialExplorerCustomizationState()
		{
			StateName = DefaultMaterialExplorerStateName;
		}

		static MaterialExplorerCustomizationState()
		{
			// Maps each enum name to itself, so it works as the set of recognized keys.
			kPropertyKeys = new Dictionary<string, string>();

			string[] names = System.Enum.GetNames(typeof(MaterialExplorerPropertyKeys));
			foreach (string key in names)
			{
				kPropertyKeys[key] = key;
			}
		}

		public override Dictionary<string, string> SaveProperties()
		{
			Dictionary<string, string> props = base.SaveProperties();

			// A null result from the base passes through, and no splitter entry is added.
			if (props == null)
			{
				return null;
			}

			// Stored as, for example, "SplitterDistance" → "426".
			props.Add((MaterialExplorerPropertyKeys.SplitterDistance).ToString(), mSplitterDistance.ToString());

			return props;
		}

		/// <summary>
		/// Load properties from a dictionary.
		/// </summary>
		public override bool LoadProperties(Dictionary<string, string> dictionary)
		{
			// A null dictionary or a failed base load returns false, and the splitter stays
			// unchanged.
			if (dictionary == null || !(base.LoadProperties(dictionary)))
			{
				return false;
			}

			foreach (KeyValuePair<string, string> pair in dictionary)
			{
				try
				{
					// Unknown keys are filtered out before Enum.Parse; a non-numeric value fails
					// TryParse and keeps the current distance, and an ArgumentException skips that
					// entry.
					if ((kPropertyKeys.ContainsKey(pair.Key)) &&
						((MaterialExplorerPropertyKeys)(System.Enum.Parse(typeof(MaterialExplorerPropertyKeys), pair.Key)) == MaterialExplorerPropertyKeys.SplitterDistance))
					{
						int nValue = 0;
						if (int.TryParse(pair.Value, out nValue))
						{
							this.SplitterDistance = nValue;
						}
					}
				}
				catch (System.ArgumentException)
				{
					// ignore
					continue;
				}
			}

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
	}
}

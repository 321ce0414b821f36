/*
 * Holds one search criterion: a property descriptor, a comparison control carrying the operator
 * and reference value, and a helper that finds both by their display text. Property and comparison
 * changes go through ChangeProperty and ChangeComparison, which move the existing value and size
 * onto a new control and keep an operator when the new property type offers it. The text form has
 * three parts, property name, operator text and the control's own value text, written by
 * GetSerializedText and read back by TryParse. A comparison is installed only while a property is
 * set, so the property must be assigned first.
 */
using System;
using System.ComponentModel;
using System.Text;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	/// <summary>
	/// Condition class
	/// Contains a property name, a comparison type, and a way to compare
	/// The condition class is a class that is the definition of what is the search
	/// critera. 
	/// </summary>
	public class Condition : IEquatable<Condition>
	{
		private PropertyDescriptor mCurrentProperty;
		private ComparisonControlPrototypeBase mComparisonControl;
		private DataFacade mDataFacade;
		private ComparisonControlManager mComparisonControlManager;
		/// <summary>
		/// Resolves property display names and operator texts to descriptors and comparison
		/// controls; it is built from the same facade and manager passed to the constructor.
		/// </summary>
		private ConditionHelper mConditionHelper;

		public Condition(DataFacade aDataFacade, ComparisonControlManager aComparisonControlManager)
		{
			mDataFacade = aDataFacade;
			mComparisonControlManager = aComparisonControlManager;
			mConditionHelper = new ConditionHelper(aDataFacade, aComparisonControlManager);

			if (mDataFacade == null && mComparisonControlManager == null)
			{
				throw new ArgumentNullException();
			}
		}

		/// <summary>
		/// Shares the facade and manager with the source but gives the copy its own cloned
		/// comparison control, so editing one condition's value leaves the other's alone.
		/// </summary>
		public Condition(Condition condition) : this(condition.mDataFacade, condition.mComparisonControlManager)
		{
			this.CurrentProperty = condition.CurrentProperty;
			// When the source has no property, ChangeComparison discards the clone and the copy
			// ends up with no comparison.
			if (condition.ComparisonControl != null)
			{
				this.ComparisonControl = condition.ComparisonControl.Clone();
			}
		}

	    /// <summary>
	    /// Returns null instead of throwing when the text does not resolve to a known property and
	    /// operator.
	    /// </summary>
	    public static Condition ParseFromSerializedText(string aConditionString, DataFacade aDataFacade, ComparisonControlManager aComparisonControlManager)
		{
			var lCondition = new Condition(aDataFacade, aComparisonControlManager);
			return 
                lCondition.TryParse(aConditionString) 
				? lCondition 
				: null;
		}

		internal bool TryParse(string conditionString)
		{
			// Expects exactly three parts: property display name, operator text and the raw value
			// text that the comparison control parses itself; any other count, such as a value
			// whose text contains the sub-separator, fails.
			string[] lParts = conditionString.Split(ConditionSerializer.kConditionSubSeparator);
			if (lParts.Length != 3)
			{
				return false;
			}
			string lProperty = ConditionSerializer.ParseString(lParts[0]);
			string lOperator = ConditionSerializer.ParseString(lParts[1]);
			string lValue = lParts[2];

			PropertyDescriptor lProperyDescriptor = mConditionHelper.GetPropertyDescriptorByDisplayName(lProperty);
			if (lProperyDescriptor == null )
			{
				return false;
			}

			// Looked up against the resolved property, so it must follow the property check.
			ComparisonControlPrototypeBase lComparisonControl = mConditionHelper.GetComparisonControlByOperatorText(lProperyDescriptor, lOperator);
			if (lComparisonControl == null)
			{
				return false;
			}

			// Fields are assigned only after both lookups succeed, so a failed parse leaves the
			// condition as it was; setting them directly skips ChangeComparison's value and size
			// carry-over.
			mCurrentProperty = lProperyDescriptor;
			mComparisonControl = lComparisonControl;
			mComparisonControl.CurrentValue = mComparisonControl.ParseSerializedValueText(lValue);

			return true;
		}

		/// <summary>
		/// Writes the parts in the order TryParse reads them; the value text is already in the
		/// control's own format and is not passed through SerializeString again.
		/// </summary>
		public string GetSerializedText()
		{
			StringBuilder lResult = new StringBuilder();
			lResult.Append(ConditionSerializer.SerializeString(PropertyName));
			lResult.Append(ConditionSerializer.kConditionSubSeparator);
			lResult.Append(ConditionSerializer.SerializeString(OperatorText));
			lResult.Append(ConditionSerializer.kConditionSubSeparator);
			lResult.Append(SerializedValueText);

			return lResult.ToString();
		}

		#region Comparison Management
		/// <summary>
		/// Determine the best comparison to use for a property of a given type.
		/// </summary>
		/// <param name="inSelectedProperty">PropertyDescriptor of the selected property</param>
	    private void RepopulateComparisons(PropertyDescriptor inSelectedProperty)
		{
		    // varies based on the type of the property we're searching on.
            foreach (var comparisonControlPrototypeBase in mComparisonControlManager.GetAvailableComparisons(inSelectedProperty.PropertyType))
            {
                // Operator is the important part
                if (ComparisonControl.IsSameOperator(comparisonControlPrototypeBase))
			    {
					// The first available comparison with the same operator wins, and
					// ChangeComparison then moves the current value and size onto it; if none
					// matches, the first comparison for the type is used.
					ChangeComparison(inSelectedProperty, comparisonControlPrototypeBase);
					return;
			    }
		    }

			// in this case we just set the comparison to the first ( we should never have a condition without a comparison
			ChangeComparison(inSelectedProperty, mConditionHelper.GetFirstComparison(inSelectedProperty.PropertyType));
		}

		private void ChangeProperty(PropertyDescriptor inSelectedProperty)
		{
			if (inSelectedProperty == null)
			{
				return;
			}

			// Only a type change with a property and comparison already set goes through
			// RepopulateComparisons, which replaces property and control together; otherwise just
			// the descriptor is replaced and the existing comparison stays.
			if (mCurrentProperty != null && mComparisonControl != null && CurrentProperty.PropertyType != inSelectedProperty.PropertyType)
			{
				RepopulateComparisons(inSelectedProperty);
			}
			else
			{
				mCurrentProperty = inSelectedProperty;
			}
		}

		private void ChangeComparison(PropertyDescriptor inSelectedProperty, ComparisonControlPrototypeBase inSelectedComparison)
		{
			if (inSelectedProperty == null || inSelectedComparison == null)
			{
				return;
			}

			if (ComparisonControl != null)
			{
				if (ComparisonControl.CurrentValue != null)
				{
					// The new control's setter decides whether the old value fits; a range {1m,
					// 5m} given to a string control is ignored because its first element is not a
					// string.
					inSelectedComparison.CurrentValue = ComparisonControl.CurrentValue;
					inSelectedComparison.Size = ComparisonControl.Size;
				}

				mCurrentProperty = inSelectedProperty;
				mComparisonControl = inSelectedComparison;
			}
			else
			{
				// With no prior control only the comparison is stored; the property argument is
				// not recorded here.
				mComparisonControl = inSelectedComparison;
			}
		}
		#endregion

		#region Public Properties

		public string PropertyName
		{
			get
			{
				if (mCurrentProperty == null)
				{
					return string.Empty;
				}
				else
				{
					return mCurrentProperty.DisplayName;
				}
			}
			set
			{
				// If the lookup yields null, ChangeProperty ignores it and the current property
				// stays.
				ChangeProperty(mConditionHelper.GetPropertyDescriptorByDisplayName(value));
			}
		}

		public string OperatorText
		{
			get
			{
				if (mComparisonControl == null)
				{
					return string.Empty;
				}
				return mComparisonControl.OperatorText;
			}
			set
			{
				// Resolved against the current property; ChangeComparison ignores a null result,
				// and it ignores any change made before a property is set.
				ComparisonControlPrototypeBase lComparisonControl = mConditionHelper.GetComparisonControlByOperatorText(mCurrentProperty, value);
				ChangeComparison(CurrentProperty, lComparisonControl);
			}
		}

		public string DisplayValueText
		{
			get
			{
				if (mComparisonControl == null)
				{
					return string.Empty;
				}
				return mComparisonControl.DisplayValueText;
			}
			set
			{
				// The text is parsed as serialized value text, not display text; a null value is
				// ignored, and so is a parse the comparison's setter rejects.
				if (value != null)
				{
					mComparisonControl.CurrentValue = mComparisonControl.ParseSerializedValueText(value);
				}
			}
		}

		public PropertyDescriptor CurrentProperty
		{
			get
			{
				return mCurrentProperty;
			}
			set
			{
				ChangeProperty(value);
			}
		}

		public ComparisonControlPrototypeBase ComparisonControl
		{
			get
			{
				return mComparisonControl;
			}
			set
			{
				// Goes through ChangeComparison, so the incoming control receives the current
				// value and size, and it is ignored while no property is set.
				ChangeComparison(mCurrentProperty, value);
			}
		}

		public Predicate<TraversalNode> Predicate => mComparisonControl?.CreatePredicate(mCurrentProperty);

		#endregion

		#region IEquatable<Condition> Members

		public bool Equals(Condition other)
		{
			// Equal when both hold the same descriptor by ==, their controls report the same
			// operator, and their serialized values match; two separate range controls both set
			// from 1 to 5 therefore compare equal.
			bool lEquals = CurrentProperty == other.CurrentProperty;
			lEquals = lEquals && (ComparisonControl == null || other.ComparisonControl == null
				? ComparisonControl == other.ComparisonControl
				: ComparisonControl.IsSameOperator(other.ComparisonControl));
			lEquals = lEquals && SerializedValueText == other.SerializedValueText;
            
            return lEquals;
		}

		#endregion

		#region Private internal properties
		internal ConditionHelper ConditionHelper
		{
			get
			{
				return mConditionHelper;
			}
		}

		/// <summary>
		/// Value part of the serialized form only, shared by GetSerializedText and Equals.
		/// </summary>
		private string SerializedValueText
		{
			get
			{
				if (mComparisonControl == null)
				{
					return string.Empty;
				}
				return mComparisonControl.GetSerializedValueText();
			}
		}
		#endregion
	}
}

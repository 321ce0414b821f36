using System;
using System.ComponentModel;
using System.Text;

namespace MaxCustomControls.AdvancedSearch
{
	/// <summary>
	/// One search rule: a property, a comparison operator and a value, with equality based on
	/// property identity, operator and serialized value.
	/// </summary>
	public class Condition : IEquatable<Condition>
	{
		private PropertyDescriptor mCurrentProperty = null;
		private ComparisonControlPrototypeBase mComparisonControl = null;
		private ExplorerFramework.DataFacade mDataFacade = null;
		private ComparisonControlManager mComparisonControlManager = null;
		private ConditionHelper mConditionHelper = null;

		public Condition(ExplorerFramework.DataFacade aDataFacade, ComparisonControlManager aComparisonControlManager)
		{
			mDataFacade = aDataFacade;
			mComparisonControlManager = aComparisonControlManager;
			mConditionHelper = new ConditionHelper(aDataFacade, aComparisonControlManager);
			if (mDataFacade == null && mComparisonControlManager == null)
			{
				throw new ArgumentNullException();
			}
		}

		public Condition(Condition condition)
			: this(condition.mDataFacade, condition.mComparisonControlManager)
		{
			// The property is set before the comparison, so ChangeComparison sees a property; the
			// comparison is cloned so the two conditions never share one control.
			CurrentProperty = condition.CurrentProperty;
			if ( condition.ComparisonControl != null )
			{
				ComparisonControl = condition.ComparisonControl.Clone();
			}
		}

		/// <summary>
		/// Returns null rather than throwing when the text cannot be matched to a known property
		/// and operator.
		/// </summary>
		public static Condition ParseFromSerializedText(string aConditionString, ExplorerFramework.DataFacade aDataFacade, ComparisonControlManager aComparisonControlManager)
		{
			Condition result = new Condition(aDataFacade, aComparisonControlManager);
			if (result.TryParse(aConditionString))
			{
				return result;
			}
			return null;
		}

		internal bool TryParse(string conditionString)
		{
			// Text must split into exactly three parts: property display name, operator text and
			// value text. Any other count, including a separator inside the value, fails the
			// parse.
			string[] comparisons = conditionString.Split(ConditionSerializer.kConditionSubSeparator);
			if (comparisons.Length != 3)
			{
				return false;
			}
			string propertyName = ConditionSerializer.ParseString(comparisons[0]);
			string operatorText = ConditionSerializer.ParseString(comparisons[1]);
			string serializedValueText = comparisons[2];
			PropertyDescriptor property = mConditionHelper.GetPropertyDescriptorByDisplayName(propertyName);
			if ( property == null )
			{
				return false;
			}
			ComparisonControlPrototypeBase comparison = mConditionHelper.GetComparisonControlByOperatorText(property, operatorText);
			if (comparison == null)
			{
				return false;
			}
			// Fields change only after both the property and its comparison are found, so a failed
			// parse leaves the condition as it was.
			mCurrentProperty = property;
			mComparisonControl = comparison;
			mComparisonControl.CurrentValue = mComparisonControl.ParseSerializedValueText(serializedValueText);
			return true;
		}

		public string GetSerializedText()
		{
			StringBuilder result = new StringBuilder();
			result.Append(ConditionSerializer.SerializeString(PropertyName));
			result.Append(ConditionSerializer.kConditionSubSeparator);
			result.Append(ConditionSerializer.SerializeString(OperatorText));
			result.Append(ConditionSerializer.kConditionSubSeparator);
			// The value text is appended without SerializeString, unlike the name and operator,
			// and TryParse reads it back the same way.
			result.Append(SerializedValueText);
			return result.ToString();
		}

		private void RepopulateComparisons(PropertyDescriptor inSelectedProperty)
		{
			var propertyComparisons = mComparisonControlManager.GetAvailableComparisons(inSelectedProperty.PropertyType);
			foreach (ComparisonControlPrototypeBase comparison in propertyComparisons)
			{
				// Keep the user's operator if the new type offers it; otherwise fall back to the
				// first comparison for that type.
				if (ComparisonControl.IsSameOperator(comparison))
				{
					ChangeComparison(inSelectedProperty, comparison);
					return;
				}
			}
			ChangeComparison(inSelectedProperty, mConditionHelper.GetFirstComparison(inSelectedProperty.PropertyType));
		}

		private void ChangeProperty(PropertyDescriptor inSelectedProperty)
		{
			if (inSelectedProperty == null)
			{
				return;
			}
			// A first property, one of the same type, or one chosen before any comparison is stored
			// directly. A type change must re-pick the comparison, because the current operator may
			// not apply to the new type.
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
			// With no comparison yet, only the comparison is stored and the property is left as it
			// was.
			if (ComparisonControl != null)
			{
				// The value and size carry over to the new comparison only when a value exists, so
				// switching operators does not wipe what the user entered.
				if (ComparisonControl.CurrentValue != null)
				{
					inSelectedComparison.CurrentValue = ComparisonControl.CurrentValue;
					inSelectedComparison.Size = ComparisonControl.Size;
				}
				mCurrentProperty = inSelectedProperty;
				mComparisonControl = inSelectedComparison;
			}
			else
			{
				mComparisonControl = inSelectedComparison;
			}
		}

		public string PropertyName
		{
			get
			{
				if (mCurrentProperty == null)
				{
					return string.Empty;
				}
				return mCurrentProperty.DisplayName;
			}
			set
			{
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
				ComparisonControlPrototypeBase comparison = mConditionHelper.GetComparisonControlByOperatorText(mCurrentProperty, value);
				ChangeComparison(CurrentProperty, comparison);
			}
		}

		public string DisplayValueText
		{
			get
			{
				if( mComparisonControl == null)
				{
					return string.Empty;
				}
				return mComparisonControl.DisplayValueText;
			}
			set
			{
				// A null value is ignored. Other text goes through the serialized-value parser,
				// not the display formatter.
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
				ChangeComparison(mCurrentProperty, value);
			}
		}

		public bool Equals(Condition other)
		{
			return (CurrentProperty == other.CurrentProperty &&
				(ComparisonControl == null || other.ComparisonControl == null
					? ComparisonControl == other.ComparisonControl
					: ComparisonControl.IsSameOperator(other.ComparisonControl)) &&
				SerializedValueText == other.SerializedValueText);
		}

		internal ConditionHelper ConditionHelper
		{
			get
			{
				return mConditionHelper;
			}
		}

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
	}
}

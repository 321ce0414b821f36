/*
 * Starts-with string condition; its Clone uses an object initializer to give the new instance this
 * control's CurrentValue.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	internal sealed class ComparisonStringStartsWith : ComparisonStringBase
	{
		#region Override ComparisonControlPrototypeBase Implementation

		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionStartsWithText;
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			return new ComparisonStringStartsWith { CurrentValue = CurrentValue };
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			return CreateTextPredicate(property, (value, reference) => value.StartsWith(reference, StringComparison.OrdinalIgnoreCase));
		}

		#endregion
	}
}

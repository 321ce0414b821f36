/*
 * Does-not-start-with string condition; it supplies its operator text, its predicate and a Clone that makes
 * a new instance and copies this control's CurrentValue onto it.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	internal sealed class ComparisonStringNotStartsWith : ComparisonStringBase
	{
		#region Override ComparisonControlPrototypeBase Implementation

		/// <summary>
		/// Display string for the operator.  the operator is not start with 
		/// </summary>
		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionDoesNotStartWith;
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			ComparisonControlPrototypeBase lClone = new ComparisonStringNotStartsWith();
			lClone.CurrentValue = CurrentValue;

			return lClone;
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			return CreateTextPredicate(property, (value, reference) => !value.StartsWith(reference, StringComparison.OrdinalIgnoreCase));
		}

		#endregion
	}
}

/*
 * Does-not-contain-substring string condition; it adds its operator text and a Clone that creates
 * a new instance, then sets its CurrentValue from this control.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	internal sealed class ComparisonSubstringNotMatch : ComparisonStringBase
	{
		#region Override ComparisonControlPrototypeBase implementation

		/// <summary>
		/// return just a string to display as an opertor, the operator is does not contain substring
		/// </summary>
		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionDoesNotContainStringText;
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			ComparisonControlPrototypeBase lClone = new ComparisonSubstringNotMatch();
			lClone.CurrentValue = CurrentValue;

			return lClone;
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			return CreateTextPredicate(property, (value, reference) => value.IndexOf(reference, StringComparison.OrdinalIgnoreCase) < 0);
		}

		#endregion
	}
}

/*
 * Contains-substring string condition: it supplies its operator text, its predicate and a Clone that
 * constructs a new instance and assigns this control's CurrentValue to it.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	internal sealed class ComparisonSubstringMatch : ComparisonStringBase
	{
		#region Override ComparisonControlPrototypeBase implementation

		/// <summary>
		/// return just a string to display as an opertor, the operator is contains substring
		/// </summary>
		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionContainsStringText;
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			ComparisonControlPrototypeBase lClone = new ComparisonSubstringMatch();
			lClone.CurrentValue = CurrentValue;

			return lClone;
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			return CreateTextPredicate(property, (value, reference) => value.IndexOf(reference, StringComparison.OrdinalIgnoreCase) >= 0);
		}

		#endregion
	}
}

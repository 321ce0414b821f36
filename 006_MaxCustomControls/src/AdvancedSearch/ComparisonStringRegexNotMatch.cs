/*
 * Regex-does-not-match string condition; it supplies its operator text and a Clone that gives a
 * new instance this control's CurrentValue.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	internal sealed class ComparisonStringRegexNotMatch : ComparisonStringBase
	{
		#region Override ComparisonControlPrototypeBase Implementation

		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionInverseRegexMatch;
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			ComparisonControlPrototypeBase lClone = new ComparisonStringRegexNotMatch();
			lClone.CurrentValue = CurrentValue;

			return lClone;
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			Regex lRegex = CreateRegex();
			return lRegex == null ? null : CreateTextPredicate(property, (value, reference) => !lRegex.IsMatch(value));
		}

		#endregion
	}
}

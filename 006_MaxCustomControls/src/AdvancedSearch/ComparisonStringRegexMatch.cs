/*
 * Regex-match string condition: it adds its operator text and a Clone that builds a new instance
 * carrying this control's CurrentValue.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	internal sealed class ComparisonStringRegexMatch : ComparisonStringBase
	{
		#region Override ComparisonControlPrototypeBase Implementation

		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionRegexMatch;
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			ComparisonControlPrototypeBase lClone = new ComparisonStringRegexMatch();
			lClone.CurrentValue = CurrentValue;

			return lClone;
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			Regex lRegex = CreateRegex();
			return lRegex == null ? null : CreateTextPredicate(property, (value, reference) => lRegex.IsMatch(value));
		}

		#endregion
	}
}

/*
 * Regex-match string condition: it adds its operator text and a Clone that builds a new instance
 * carrying this control's CurrentValue.
 */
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

		#endregion
	}
}

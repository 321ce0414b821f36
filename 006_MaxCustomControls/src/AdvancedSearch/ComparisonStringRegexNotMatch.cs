/*
 * Regex-does-not-match string condition; it supplies its operator text and a Clone that gives a
 * new instance this control's CurrentValue.
 */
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

		#endregion
	}
}

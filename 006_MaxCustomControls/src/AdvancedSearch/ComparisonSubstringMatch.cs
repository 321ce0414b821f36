/*
 * Contains-substring string condition: it supplies only its operator text and a Clone that
 * constructs a new instance and assigns this control's CurrentValue to it.
 */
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

		#endregion
	}
}

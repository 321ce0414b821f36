/*
 * Does-not-start-with string condition; it supplies only its operator text and a Clone that makes
 * a new instance and copies this control's CurrentValue onto it.
 */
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

		#endregion
	}
}

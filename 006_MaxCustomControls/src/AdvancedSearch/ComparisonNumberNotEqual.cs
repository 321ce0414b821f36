/*
 * Not-equal number condition: it adds only its operator text and a Clone that creates a new
 * instance for the same property type, then assigns this control's CurrentValue to it.
 */
using System;

namespace MaxCustomControls.AdvancedSearch
{
	internal sealed class ComparisonNumberNotEqual : ComparisonNumberBase
	{
		public ComparisonNumberNotEqual(Type numberType) : base(numberType)
		{
		}

		/// <summary>
		/// Implenets the readable property for the operator. the operator is not equal to
		/// </summary>
		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionNotEqualText;
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			ComparisonControlPrototypeBase lClone = new ComparisonNumberNotEqual(PropertyType);
			lClone.CurrentValue = CurrentValue;

			return lClone;
		}
	}
}

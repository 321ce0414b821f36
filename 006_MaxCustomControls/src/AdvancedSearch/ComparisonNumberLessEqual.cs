/*
 * Less-than-or-equal number condition; it supplies the operator text, its predicate and a Clone that
 * rebuilds the control for the same property type and sets its CurrentValue from this one.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	internal sealed class ComparisonNumberLessEqual : ComparisonNumberBase
	{
		public ComparisonNumberLessEqual(Type numberType) : base(numberType)
		{
		}

		/// <summary>
		/// Implenets the readable property for the operator. the operator is less than or equal to
		/// </summary>
		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionLessEqualText;
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			ComparisonControlPrototypeBase lClone = new ComparisonNumberLessEqual(PropertyType);
			lClone.CurrentValue = CurrentValue;

			return lClone;
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			return CreateComparePredicate(property, order => order <= 0);
		}
	}
}

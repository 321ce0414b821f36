/*
 * Not-equal number condition: it adds its operator text, its predicate and a Clone that creates a new
 * instance for the same property type, then assigns this control's CurrentValue to it.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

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

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			return CreateComparePredicate(property, order => order != 0);
		}
	}
}

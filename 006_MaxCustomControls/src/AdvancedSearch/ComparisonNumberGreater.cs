/*
 * Greater-than number condition: it supplies its operator text, its predicate and a Clone that rebuilds the
 * control with the same property type and hands over the current value through CurrentValue.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	internal sealed class ComparisonNumberGreater : ComparisonNumberBase
	{
		public ComparisonNumberGreater(Type numberType) : base(numberType)
		{
		}

		/// <summary>
		/// Implenets the readable property for the operator. the operator would be greater than.
		/// </summary>
		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionGreaterText;
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			ComparisonControlPrototypeBase lClone = new ComparisonNumberGreater(PropertyType);
			lClone.CurrentValue = CurrentValue;

			return lClone;
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			return CreateComparePredicate(property, order => order > 0);
		}
	}
}

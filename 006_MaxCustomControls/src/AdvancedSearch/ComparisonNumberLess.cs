/*
 * Less-than number condition: it provides its operator text and a Clone that constructs a new
 * instance for the same property type and assigns this control's CurrentValue to it.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	internal sealed class ComparisonNumberLess : ComparisonNumberBase
	{
		public ComparisonNumberLess(Type numberType) : base(numberType)
		{
		}

		/// <summary>
		/// Implenets the readable property for the operator. the operator would be less than.
		/// </summary>
		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionLessText;
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			ComparisonControlPrototypeBase lClone = new ComparisonNumberLess(PropertyType);
			lClone.CurrentValue = CurrentValue;

			return lClone;
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			return CreateComparePredicate(property, order => order < 0);
		}
	}
}

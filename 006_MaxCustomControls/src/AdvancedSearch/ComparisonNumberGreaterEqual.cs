/*
 * Greater-than-or-equal number condition; beyond the shared number behaviour it supplies its
 * operator text, its predicate and a Clone built with the same property type that then receives this control's
 * CurrentValue.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
	internal sealed class ComparisonNumberGreaterEqual : ComparisonNumberBase
	{
		public ComparisonNumberGreaterEqual(Type numberType) : base(numberType)
		{
		}

		/// <summary>
		/// Implenets the readable property for the operator. the operator is greater than or equal to
		/// </summary>
		public override string OperatorText
		{
			get
			{
				return MaxCustomControlResources.ConditionGreaterEqualText;
			}
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			ComparisonControlPrototypeBase lClone = new ComparisonNumberGreaterEqual(PropertyType);
			lClone.CurrentValue = CurrentValue;

			return lClone;
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			return CreateComparePredicate(property, order => order >= 0);
		}
	}
}

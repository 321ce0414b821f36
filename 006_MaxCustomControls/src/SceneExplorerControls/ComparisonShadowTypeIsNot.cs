/*
 * Advanced-search comparison "shadow type is not": the row's shadow type, read as text, differs from the
 * entered name. One of the string comparisons (registered for string columns): the whole text
 * is compared, ignoring case.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;
using MaxCustomControls.AdvancedSearch;

namespace MaxCustomControls.SceneExplorerControls
{
	internal sealed class ComparisonShadowTypeIsNot : ComparisonStringBase
	{
		public override string OperatorText
		{
			get { return MaxCustomControlResources.ConditionIsNotText; }
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			return new ComparisonShadowTypeIsNot { CurrentValue = CurrentValue };
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			return CreateTextPredicate(property, (value, reference) => !string.Equals(value, reference, StringComparison.OrdinalIgnoreCase));
		}
	}
}

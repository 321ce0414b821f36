/*
 * Advanced-search comparison "shadow type is": the row's shadow type, read as text, equals the
 * entered name. One of the string comparisons (registered for string columns): the whole text
 * is compared, ignoring case.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;
using MaxCustomControls.AdvancedSearch;

namespace MaxCustomControls.SceneExplorerControls
{
	internal sealed class ComparisonShadowTypeIs : ComparisonStringBase
	{
		public override string OperatorText
		{
			get { return MaxCustomControlResources.ConditionIsText; }
		}

		public override ComparisonControlPrototypeBase Clone()
		{
			return new ComparisonShadowTypeIs { CurrentValue = CurrentValue };
		}

		public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
		{
			return CreateTextPredicate(property, (value, reference) => string.Equals(value, reference, StringComparison.OrdinalIgnoreCase));
		}
	}
}

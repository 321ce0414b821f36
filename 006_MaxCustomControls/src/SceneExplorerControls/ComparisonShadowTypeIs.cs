/*
 * Advanced-search comparison "shadow type is": the row's shadow type, read as text, equals the
 * entered name. A plain shell on the string comparison controls for now: the advanced-search work
 * fills in the rest.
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
			string reference = DisplayValueText;
			return node => string.Equals(Convert.ToString(property.GetValue(node)), reference, StringComparison.OrdinalIgnoreCase);
		}
	}
}

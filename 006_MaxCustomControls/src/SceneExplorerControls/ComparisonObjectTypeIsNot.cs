using System;
using System.ComponentModel;
using ExplorerFramework;
using MaxCustomControls.AdvancedSearch;



namespace MaxCustomControls.SceneExplorerControls
{
	/// <summary>
	/// Operator "is not" for the object type.
	/// </summary>
	internal sealed class ComparisonObjectTypeIsNot : ComparisonObjectTypeBase
	{

		public override string OperatorText
		{
			get
			{
				return (MaxCustomControlResources.ConditionIsNotText);
			}
		}

		#region Construction

		public ComparisonObjectTypeIsNot ()
		{
		}

		#endregion
		#region ComparisonControlPrototypeBase Members

		public override ComparisonControlPrototypeBase Clone ()
		{
			// The copy starts on the first registered type and then takes this instance's
			// selection.
			return new ComparisonObjectTypeIsNot () { CurrentValue = this.CurrentValue };
		}

		public override Predicate<TraversalNode> CreatePredicate (PropertyDescriptor property)
		{
			Predicate<TraversalNode> isPredicate = CreateIsPredicate (property);

			return (isPredicate == null ? null : (Predicate<TraversalNode>) (node => !isPredicate (node)));
		}
		#endregion
	}
}

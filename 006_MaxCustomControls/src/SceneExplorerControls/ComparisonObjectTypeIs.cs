using System;
using System.ComponentModel;
using ExplorerFramework;
using MaxCustomControls.AdvancedSearch;



namespace MaxCustomControls.SceneExplorerControls
{
	/// <summary>
	/// Operator "is" for the object type.
	/// </summary>
	internal sealed class ComparisonObjectTypeIs : ComparisonObjectTypeBase
	{

		public override string OperatorText
		{
			get
			{
				return (MaxCustomControlResources.ConditionIsText);
			}
		}

		#region Construction

		public ComparisonObjectTypeIs ()
		{
		}

		#endregion
		#region ComparisonControlPrototypeBase Members

		public override ComparisonControlPrototypeBase Clone ()
		{
			// The copy starts on the first registered type and then takes this instance's
			// selection.
			return new ComparisonObjectTypeIs () { CurrentValue = this.CurrentValue };
		}


		public override Predicate<TraversalNode> CreatePredicate (PropertyDescriptor property)
		{
			return CreateIsPredicate (property);
		}
		#endregion
	}
}

using System.Collections.Generic;
using MaxMaterialBindings;
using ExplorerFramework;

namespace MaxCustomControls.BaseMaterialControls
{
	/// <summary>
	/// Command to select all materials.
	/// </summary>
	class SelectAllMaterialsCommand : Command
	{
		public static Command Create()
		{
			return new SelectAllMaterialsCommand();
		}

		#region Public Methods
		public override void Cancel()
		{}

		public override void Execute()
		{
			RichMaterialExplorerControl rmec = Explorer as RichMaterialExplorerControl;
			if(rmec != null)
			{
				// Replaces the current selection with every material node found in the data
				// facade.
				List<TraversalNode> nodes = rmec.DataFacade.FindAll(MaxMaterialBindings.IsMaterialPredicate.Evaluate);
				rmec.ClearNodeSelection();
				rmec.SelectNodes(nodes);
			}
		}

		public override bool IsValid()
		{
			return Explorer as RichMaterialExplorerControl != null;
		}
		#endregion

		#region Public Properties
		public override bool Cancelable
		{
			get {return false;}
		}

		public override string Name
		{
			get {return kCommandName;}
		}
		#endregion

		#region Private Methods
		static SelectAllMaterialsCommand()
		{
			// The display name comes from resources once per type.
			kCommandName = MaxCustomControlResources.SelectAllMaterialsCommand;
		}
		#endregion

		#region Private Members
		private static string kCommandName;
		#endregion
	}
}

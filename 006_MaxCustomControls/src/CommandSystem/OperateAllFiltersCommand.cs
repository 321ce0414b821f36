/*
 * A base for commands that act on all filters at once. It stores a name given by the caller and
 * looks up two objects from the current Explorer. The filter model comes through the Explorer's
 * DataFacade, and the filter description registry needs the Explorer to be an ExplorerControl. A
 * derived command is valid only when both lookups succeed.
 */
using ExplorerFramework;
using MaxCustomControls.BooleanExplorerControls;


namespace MaxCustomControls.CommandSystem
{
	/// <summary>
	/// Abstract base class that provides common behavior for performing 
	/// an operation on every filter registered with a filter model.
	/// </summary>
	internal abstract class OperateAllFiltersCommand : StubCommand
	{
		public override string Name
		{
			get { return mName; }
		}
		
		public override bool IsValid()
		{
			// Both lookups are repeated on every call, so validity follows the current Explorer
			// and its DataFacade.
			return (FilterModel != null && FilterDescriptionRegistry != null);
		}
		
		#region Private Members

		private string mName = string.Empty;
		#endregion

		#region Constructor
		/// <summary>
		/// The name is stored as given, including null. The empty default applies only until this
		/// assignment runs.
		/// </summary>
		protected OperateAllFiltersCommand(string name)
		{
			mName = name;
		}
		#endregion

		#region Protected Accessors

		protected FilterModel FilterModel
		{
			get
			{
				// This works with any Explorer and returns null when the Explorer or its
				// DataFacade is missing.
				if (Explorer == null)
				{
					return null;
				}
				
				DataFacade dataFacade = Explorer.DataFacade;
				if (dataFacade == null)
				{
					return null;
				}
				
				return dataFacade.FilterModel;
			}
		}

		protected FilterDescriptionRegistry FilterDescriptionRegistry
		{
			get
			{
				// The registry exists only on an ExplorerControl, so a plain Explorer yields null
				// here, which makes IsValid false.
				ExplorerControl explorerControl = Explorer as ExplorerControl;
				if (explorerControl != null)
				{
					return explorerControl.FilterDescriptionRegistry;
				}
				return null;
			}
		}

		#endregion
	}
}

using MaxBooleanBindings;
using System.Collections.Generic;

namespace MaxCustomControls.BooleanExplorerControls
{
	/// <summary>
	/// Summary description for DefaultBooleanExplorerControl.
	/// </summary>
	public class DefaultSceneBooleanExplorerState : SceneBooleanExplorerState
    {
		#region Constructors
		public DefaultSceneBooleanExplorerState()
		{
			LoadDefaults();
		}
		#endregion
		
		#region Public/Protected Methods

		protected virtual void LoadDefaults()
		{
			// Only the name column is visible by default; ColumnWidth must stay the same length as
			// VisibleColumns.
			VisibleColumns			= new string[] { MaxBooleanBindings.NameProperty.GetName() };
			ColumnWidth				= new int[] { 100 };
			SelectChildren			= false;
			EditingEnabled			= true;
			ShowHierarchy			= true;
			DisplayObjects			= true; 

			// No sorting by default; this matches the value LoadSortStrategy falls back to for an
			// unreadable entry.
			SortStrategy			= SceneBooleanSortStrategy.None;

			FindToolbarState.Visible = true;
			ViewSelectorToolbarState.Visible = false;
			SelectionToolbarState.Visible = true;
			ToolsToolbarState.Visible = true;
			FilterToolbarState.Visible = false;

			FilterStates = new Dictionary<string, string>();
        }

		#endregion
    }
}

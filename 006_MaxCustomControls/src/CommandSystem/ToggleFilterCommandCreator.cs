/*
 * Picks the toggle command that stands for a filter in a menu. Descriptions marked InvertDisplay
 * get an InvertToggleFilterCommand and all others get a ToggleFilterCommand, both built from the
 * description's text and filter.
 */
using ExplorerFramework;

using MaxExplorerBindings;
using MaxCustomControls.BooleanExplorerControls;


namespace MaxCustomControls.CommandSystem
{
	/// <summary>
	/// Creator for command that are associated with a toggle of a filter in a explore control token within an explorer control filter menu. The commands are 
	/// user interaction commands invoked by clicking on menu items that represent the state of a specific filter (Whose state should always match that menu item).
	/// </summary>
	internal class ToggleFilterCommandCreator
	{
		public static Command Create(FilterDescription filterDescription)
		{
			// A null description throws here, because InvertDisplay is read without a check.
			if (!filterDescription.InvertDisplay)
			{
				return ToggleFilterCommand.Create(filterDescription.Description, filterDescription.Filter);
			}

			return InvertToggleFilterCommand.Create(filterDescription.Description, filterDescription.Filter);
		}
	}

}

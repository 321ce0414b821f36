/*
 * A command that turns on every filter listed in the explorer's filter description registry, by
 * passing the whole list to the filter model. Its name and its validity come from
 * OperateAllFiltersCommand, whose accessors look up the model and the registry from the current
 * Explorer.
 */
using System;

using ExplorerFramework;
using MaxCustomControls.BooleanExplorerControls;


namespace MaxCustomControls.CommandSystem
{
	/// <summary>
	/// Creates and manages the behavior for command that will turn on all the filters specified in a FilterModel.
	/// </summary>
	internal class EnableAllFiltersCommand : OperateAllFiltersCommand
	{
		public static Command Create(String name)
		{
			return new EnableAllFiltersCommand(name);
		}

		public override void Execute()
		{
			FilterModel filterModel = FilterModel;
			FilterDescriptionRegistry filterDescriptions = FilterDescriptionRegistry;
			// Either lookup returns null when no suitable explorer is bound, and the command then
			// does nothing.
			if (filterModel != null && filterDescriptions != null)
			{
				filterModel.EnableFilterList(filterDescriptions.AllFilters);
			}
		}

		private EnableAllFiltersCommand(String name) : base(name) {}

	}//EnableAllFiltersCommand class

}//namespace

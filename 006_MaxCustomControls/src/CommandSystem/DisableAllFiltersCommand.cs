/*
 * Turns off every filter of the explorer's filter registry, so everything the filters hid is shown
 * again. Sibling of EnableAllFiltersCommand.
 */
using System;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
	internal class DisableAllFiltersCommand : OperateAllFiltersCommand
	{
		public static Command Create(String name)
		{
			return new DisableAllFiltersCommand(name);
		}

		public override void Execute()
		{
			FilterModel filterModel = FilterModel;
			FilterDescriptionRegistry filterDescriptions = FilterDescriptionRegistry;
			if (filterModel != null && filterDescriptions != null)
			{
				filterModel.DisableFilterList(filterDescriptions.AllFilters);
			}
		}

		private DisableAllFiltersCommand(String name) : base(name) {}
	}
}

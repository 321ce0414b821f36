/*
 * Flips every filter of the explorer's filter registry: enabled ones are turned off and disabled
 * ones on. Sibling of EnableAllFiltersCommand.
 */
using System;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
	internal class InvertAllFiltersCommand : OperateAllFiltersCommand
	{
		public static Command Create(String name)
		{
			return new InvertAllFiltersCommand(name);
		}

		public override void Execute()
		{
			FilterModel filterModel = FilterModel;
			FilterDescriptionRegistry filterDescriptions = FilterDescriptionRegistry;
			if (filterModel != null && filterDescriptions != null)
			{
				filterModel.InvertFilterList(filterDescriptions.AllFilters);
			}
		}

		private InvertAllFiltersCommand(String name) : base(name) {}
	}
}

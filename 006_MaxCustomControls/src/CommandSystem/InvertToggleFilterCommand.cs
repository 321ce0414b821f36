/*
 * Toggle for a filter whose button reads as "display these nodes": checked while the filter is off
 * (the nodes are shown), unchecked while it hides them. Executing flips the filter, as
 * ToggleFilterCommand does.
 */
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
	internal class InvertToggleFilterCommand : ToggleFilterCommand
	{
		public static new Command Create(string description, IFilterItem filter)
		{
			return new InvertToggleFilterCommand(description, filter);
		}

		protected override bool IsChecked()
		{
			return Filter != null && !Filter.Enabled;
		}

		private InvertToggleFilterCommand(string description, IFilterItem filter)
			: base(description, filter)
		{
			UpdateCheckedState();
		}
	}
}

/*
 * A checkable command that turns the explorer's advanced filter on and off, with a check mark that
 * follows the filter's Enabled state. Setting Explorer moves the EnabledChanged subscription from
 * the old control's filter to the new one. Changes made elsewhere therefore reach the check mark
 * through UpdateCheckedState, which asks IsChecked. The command is valid only when the filter
 * exists and reports Valid.
 */
using System;
using ExplorerFramework;
using MaxCustomControls;


namespace MaxCustomControls.CommandSystem
{
	/// <summary>
	/// Creates and manages the behavior for a command that is associated with turning the advanced filter associated with specific explorer control on and off.
	/// </summary>
	internal class ToggleAdvancedFilterCommand : CheckableCommand
	{
		#region Private Constants

		/// <summary>
		/// Although readonly, this is assigned again by the static constructor, which runs after
		/// this initializer, so Name returns the resource text.
		/// </summary>
		private static readonly String kCommandName = String.Empty;

		#endregion

		#region Creation

		public static Command Create()
		{
			return new ToggleAdvancedFilterCommand();
		}

		#endregion

		#region Command Interface

		public override String Name
		{
			get { return kCommandName; }
		}

		public override ExplorerFramework.Explorer Explorer
		{
			get
			{
				return base.Explorer;
			}

			set
			{
				// The getter still returns the previous Explorer at this point, so the handler is
				// removed from the old filter before the new Explorer is stored.
				ExplorerControl explorerControl = Explorer as ExplorerControl;
				if (explorerControl != null && explorerControl.AdvancedFilter != null)
				{
					explorerControl.AdvancedFilter.EnabledChanged -= HandleAdvancedFilterEnableChanged;
				}
				base.Explorer = value;
				explorerControl = Explorer as ExplorerControl;
				if (explorerControl != null && explorerControl.AdvancedFilter != null)
				{
					// The subscription is made to the filter object present at this moment.
					explorerControl.AdvancedFilter.EnabledChanged += HandleAdvancedFilterEnableChanged;
				}
			}
		}

		public override bool IsValid()
		{
			ExplorerControl explorerControl = Explorer as ExplorerControl;
			return (explorerControl != null && explorerControl.AdvancedFilter != null && explorerControl.AdvancedFilter.Valid);
		}

		public override void Execute()
		{
			ExplorerControl explorerControl = Explorer as ExplorerControl;
			if (explorerControl != null && explorerControl.AdvancedFilter != null)
			{
				// The new state is the inverse of a fresh read of AdvancedFilter.Enabled,
				// rather than Checked, the command's recorded check state.
				explorerControl.AdvancedFilter.Enabled = !explorerControl.AdvancedFilter.Enabled;
			}
		}

		protected override bool IsChecked()
		{
			ExplorerControl explorerControl = Explorer as ExplorerControl;
			// Checked means the filter is enabled. It is false when there is no ExplorerControl or
			// no filter.
			return (explorerControl != null && explorerControl.AdvancedFilter != null && explorerControl.AdvancedFilter.Enabled);
		}

		#endregion

		#region Private Members

		void HandleAdvancedFilterEnableChanged(object sender, EventArgs e)
		{
			UpdateCheckedState();
		}

		#endregion

		#region Private Constructor
		private ToggleAdvancedFilterCommand()
		{
			// This sets the recorded checked state from IsChecked at creation. Within this class
			// it is refreshed afterwards only by HandleAdvancedFilterEnableChanged.
			UpdateCheckedState();
		}
		#endregion

		#region Static Constructor

		static ToggleAdvancedFilterCommand()
		{
			kCommandName = string.Empty;
			kCommandName = MaxCustomControlResources.EnableAdvancedFilterMenuItemText;
		}

		#endregion

	}//ToggleAdvancedFilterCommand class

}//namespace

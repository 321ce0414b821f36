using System;
using MaxBooleanBindings;
using ExplorerFramework;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.BooleanExplorerControls
{
	/// <summary>
	/// Checkable menu command that switches the boolean explorer to one sort strategy and shows a
	/// check mark while that strategy is active.
	/// </summary>
	internal class ChangeSortStrategyCommand : CheckableCommand
	{
		public static ChangeSortStrategyCommand Create(string name, SceneBooleanSortStrategy targetSortStrategy)
		{
			return new ChangeSortStrategyCommand(name, targetSortStrategy);
		}

		public override string Name
		{
			get	{return mName;}
		}

		public override Explorer Explorer
		{
			get
			{
				return base.Explorer;
			}
			// Moves the SortStrategyChanged subscription from the old explorer to the new one, so
			// the check state follows only the explorer the command is bound to.
			set
			{
				if (Explorer as SceneBooleanExplorerControl != null) {
					((SceneBooleanExplorerControl)Explorer).SortStrategyChanged -= HandleSortStrategyChanged;
				}

				base.Explorer = value;

				if (Explorer as SceneBooleanExplorerControl != null) {
					((SceneBooleanExplorerControl)Explorer).SortStrategyChanged += HandleSortStrategyChanged;
				}
			}
		}

		public override void Execute()
		{
			if (Explorer as SceneBooleanExplorerControl != null) {
				((SceneBooleanExplorerControl)Explorer).SortStrategy = mSceneBooleanSortStrategy;
			}
		}

		/// <summary>
		/// Sorting only applies while objects are displayed, so the command is disabled when
		/// DisplayObjects is false.
		/// </summary>
		public override bool IsValid()
		{
			return (Explorer as SceneBooleanExplorerControl != null && ((SceneBooleanExplorerControl)Explorer).DisplayObjects);
		}

		protected override bool IsChecked()
		{
			return (Explorer as SceneBooleanExplorerControl != null && ((SceneBooleanExplorerControl)Explorer).SortStrategy == mSceneBooleanSortStrategy);
		}

		private void HandleSortStrategyChanged(object sender, EventArgs e)
		{
			UpdateCheckedState();
		}

		private ChangeSortStrategyCommand(string name, SceneBooleanSortStrategy targetSortStrategy)
		{
			mName = name;
			mSceneBooleanSortStrategy = targetSortStrategy;

			// Sets the initial check state; no explorer is bound yet, so it starts unchecked.
			UpdateCheckedState();
		}

		private string mName;
		private SceneBooleanSortStrategy mSceneBooleanSortStrategy;
	}
}

/*
 * A checkable command that switches a scene boolean explorer to one fixed sort strategy and shows
 * a check while that strategy is active. Create stores the name and the target strategy. Assigning
 * Explorer moves the SortStrategyChanged subscription from the old explorer to the new one, so the
 * check is refreshed whenever anything changes the strategy. Execute writes the strategy into the
 * explorer, whose setter raises that event and so re-runs IsChecked through UpdateCheckedState.
 */
using ExplorerFramework;
using MaxBooleanBindings;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.BooleanExplorerControls
{
    internal class ChangeSortStrategyCommand : CheckableCommand
    {
        #region Construction
        public static ChangeSortStrategyCommand Create(string name,
                                              SceneBooleanSortStrategy targetSortStrategy)
        {
            return new ChangeSortStrategyCommand(name, targetSortStrategy);
        }
        #endregion

        #region Properties

        public override string Name { get { return mName; } }

        public override Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }
            set
            {
                // remove the listener from the old value
                var asSceneBooleanExplorerEntry = Explorer as SceneBooleanExplorerControl;
                if (asSceneBooleanExplorerEntry != null)
                {
                    asSceneBooleanExplorerEntry.SortStrategyChanged -= HandleSortStrategyChanged;
                }

                base.Explorer = value;

                // add the listener to the new value
                asSceneBooleanExplorerEntry = Explorer as SceneBooleanExplorerControl;
                if (asSceneBooleanExplorerEntry != null)
                {
                    asSceneBooleanExplorerEntry.SortStrategyChanged += HandleSortStrategyChanged;
                }
            }
        }

        public override void Execute()
        {
            var sceneBooleanExplorer = Explorer as SceneBooleanExplorerControl;
            if (sceneBooleanExplorer != null)
            {
                // The explorer's setter ignores a strategy equal to the current one, so running an
                // already checked command raises no event.
                sceneBooleanExplorer.SortStrategy = mSceneBooleanSortStrategy;
            }
        }

        public override bool IsValid()
        {
            var sceneBooleanExplorer = Explorer as SceneBooleanExplorerControl;
            // The command is offered only while the explorer displays objects, and never when the
            // explorer is not a SceneBooleanExplorerControl.
            return (sceneBooleanExplorer != null && sceneBooleanExplorer.DisplayObjects);
        }

        protected override bool IsChecked()
        {
            var sceneBooleanExplorer = Explorer as SceneBooleanExplorerControl;
            return (sceneBooleanExplorer != null &&
                    sceneBooleanExplorer.SortStrategy == mSceneBooleanSortStrategy);
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Runs after every strategy change, whether it came from this command, another sort
        /// command or a state load.
        /// </summary>
        private void HandleSortStrategyChanged(object sender, System.EventArgs e)
        {
            UpdateCheckedState();
        }

        #endregion

        #region Helpers

        private ChangeSortStrategyCommand(string name, SceneBooleanSortStrategy targetSortStrategy)
        {
            mName = name;
            mSceneBooleanSortStrategy = targetSortStrategy;
            // Gives the command its first checked state; with no scene explorer assigned yet,
            // IsChecked returns false.
            UpdateCheckedState();
        }
        #endregion

        #region Data Members

        private string mName;
        private SceneBooleanSortStrategy mSceneBooleanSortStrategy;

        #endregion
    }
}

/*
 * Lets a menu entry set the crease explorer's sort to one fixed strategy and show a check mark
 * while that strategy is in use. Create builds a command bound to its target strategy. Assigning
 * Explorer moves the SortStrategyChanged subscription from the old explorer to the new one, so the
 * check is refreshed whenever the sort changes, whoever changed it. Execute writes the target
 * strategy to the explorer, and IsChecked compares the explorer's current strategy with that
 * target. Without a SceneCreaseExplorerControl attached, Execute does nothing, the command is
 * invalid and it is never checked.
 */
using System;
using ExplorerFramework;
using MaxCreaseBindings;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// Command for switching between the different sort strategies used for the scene creases.
    /// </summary>
    internal class ChangeSortStrategyCommand : CheckableCommand
    {
        // ---------------------------------------------------------------------
        // Public members
        // ---------------------------------------------------------------------
        #region Public members

        public static ChangeSortStrategyCommand 
            Create(
            string name, 
            SceneCreaseSortStrategy targetSortStrategy)
        { 
            return new ChangeSortStrategyCommand(name, targetSortStrategy); 
        }

        /// <inheritdoc />
        public override string Name { get { return this.mName; } }

        /// <inheritdoc />
        public override Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }
            set
            {
                // Unsubscribe from the previous explorer first, so that explorer stops refreshing
                // this command and reassigning the same explorer does not add a second handler.
                var prevExplorer = base.Explorer as SceneCreaseExplorerControl;
                if (prevExplorer != null)
                {
                    prevExplorer.SortStrategyChanged -= HandleSortStrategyChanged;
                }
                base.Explorer = value;
                // Reads back through Explorer rather than using value, so the subscription follows
                // whatever the base actually stored.
                var newExplorer = Explorer as SceneCreaseExplorerControl;
                if (newExplorer != null)
                {
                    newExplorer.SortStrategyChanged += HandleSortStrategyChanged;
                }
            }
        }

        /// <inheritdoc />
        public override void Execute()
        {
            var explorer = Explorer as SceneCreaseExplorerControl;
            if (explorer != null)
            {
                // Setting the strategy is the only effect here; the check mark is refreshed
                // through the SortStrategyChanged handler rather than directly.
                explorer.SortStrategy = mSceneCreaseSortStrategy;
            }
        }

        /// <inheritdoc />
        public override bool IsValid()
        {
            var explorer = base.Explorer as SceneCreaseExplorerControl;
            // Available only while a crease explorer is attached and displaying objects; a null
            // explorer or another explorer type makes it invalid.
            return explorer != null && explorer.DisplayObjects;
        }


        #endregion
        // ---------------------------------------------------------------------
        // Protected members
        // ---------------------------------------------------------------------
        #region Protected members

        /// <inheritdoc />
        protected override bool IsChecked()
        {
            var sceneExplorer = Explorer as SceneCreaseExplorerControl;
            // Returns false when no crease explorer is attached, so nothing shows as checked
            // before Explorer is assigned.
            return sceneExplorer != null && sceneExplorer.SortStrategy == mSceneCreaseSortStrategy;
        }

        #endregion
        // ---------------------------------------------------------------------
        // Private members
        // ---------------------------------------------------------------------
        #region Private members

        private ChangeSortStrategyCommand(string name, SceneCreaseSortStrategy targetSortStrategy)
        {
            mName = name;
            mSceneCreaseSortStrategy = targetSortStrategy;
            // Computes the initial check state from the target strategy before any explorer has
            // been assigned.
            UpdateCheckedState();
        }

        private void HandleSortStrategyChanged(object sender, EventArgs e)
        {
            // Any sort change, made by this command, a sibling command or other code, re-evaluates
            // this command's check.
            UpdateCheckedState();
        }

        private string mName;
        private SceneCreaseSortStrategy mSceneCreaseSortStrategy;

        #endregion
    }
}

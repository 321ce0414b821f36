using System;
using MaxCustomControls.CommandSystem;
using MaxCreaseBindings;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// One instance per sort order; a set of these acts like radio items, because each is checked
    /// only while the explorer's SortStrategy equals its own target.
    /// </summary>
    internal class ChangeSortStrategyCommand : CheckableCommand
    {
        private string mName;
        private SceneCreaseSortStrategy mSceneCreaseSortStrategy;

        // Create method
        public static ChangeSortStrategyCommand Create(string name, SceneCreaseSortStrategy targetSortStrategy)
        {
            return new ChangeSortStrategyCommand(name, targetSortStrategy);
        }

        private ChangeSortStrategyCommand(string name, SceneCreaseSortStrategy targetSortStrategy)
        {
            mName = name;
            mSceneCreaseSortStrategy = targetSortStrategy;

            // Computed before any explorer is attached, so this starts unchecked.
            UpdateCheckedState();
        }

        // Class properties/method hooks
        public override string Name
        {
            get { return mName; }
        }

        public override ExplorerFramework.Explorer Explorer
        {
            get { return base.Explorer; }
            // Unhooks from the old explorer before assigning the new one, so a replaced explorer
            // no longer drives this command's checked state.
            set
            {
                SceneCreaseExplorerControl scene_crease_explorer = base.Explorer as SceneCreaseExplorerControl;
                if (scene_crease_explorer != null)
                {
                    scene_crease_explorer.SortStrategyChanged -= HandleSortStrategyChanged;
                }

                base.Explorer = value;

                scene_crease_explorer = Explorer as SceneCreaseExplorerControl;
                if (scene_crease_explorer != null)
                {
                    // Every instance listens, so when one sets a new strategy the others clear
                    // their check marks.
                    scene_crease_explorer.SortStrategyChanged += HandleSortStrategyChanged;
                }
            }
        }

        // Methods
        public override void Execute()
        {
            SceneCreaseExplorerControl scene_crease_explorer = base.Explorer as SceneCreaseExplorerControl;
            if (scene_crease_explorer != null)
            {
                // Execute only sets the target strategy; it does not toggle, so running it again
                // leaves the order unchanged.
                scene_crease_explorer.SortStrategy = mSceneCreaseSortStrategy;
            }
        }

        /// <summary>
        /// Sorting is offered only while the explorer is displaying objects.
        /// </summary>
        public override bool IsValid()
        {
            SceneCreaseExplorerControl scene_crease_explorer = base.Explorer as SceneCreaseExplorerControl;
            return (scene_crease_explorer != null && scene_crease_explorer.DisplayObjects);
        }

        protected override bool IsChecked()
        {
            SceneCreaseExplorerControl scene_crease_explorer = base.Explorer as SceneCreaseExplorerControl;
            return (scene_crease_explorer != null && scene_crease_explorer.SortStrategy == mSceneCreaseSortStrategy);
        }

        private void HandleSortStrategyChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }
    }
}

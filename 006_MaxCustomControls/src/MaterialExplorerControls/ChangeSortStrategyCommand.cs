/*
 * Lets a menu entry set the scene material explorer's sort to one fixed strategy and show a check
 * mark while that strategy is in use, like the crease and boolean commands of the same name. Valid
 * only while objects are displayed, because the strategies differ only in how objects and
 * materials nest.
 */
using System;
using ExplorerFramework;
using MaxMaterialBindings;
using MaxCustomControls.BaseMaterialControls;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.MaterialExplorerControls
{
    internal class ChangeSortStrategyCommand : CheckableCommand
    {
        public static ChangeSortStrategyCommand Create(string name, SceneMaterialSortStrategy targetSortStrategy)
        {
            return new ChangeSortStrategyCommand(name, targetSortStrategy);
        }

        public override string Name { get { return mName; } }

        public override Explorer Explorer
        {
            get { return base.Explorer; }
            set
            {
                var prevExplorer = base.Explorer as RichMaterialExplorerControl;
                if (prevExplorer != null)
                {
                    prevExplorer.SortStrategyChanged -= HandleSortStrategyChanged;
                    prevExplorer.DisplayObjectsChanged -= HandleSortStrategyChanged;
                }
                base.Explorer = value;
                var newExplorer = Explorer as RichMaterialExplorerControl;
                if (newExplorer != null)
                {
                    newExplorer.SortStrategyChanged += HandleSortStrategyChanged;
                    newExplorer.DisplayObjectsChanged += HandleSortStrategyChanged;
                }
            }
        }

        public override void Execute()
        {
            var explorer = Explorer as RichMaterialExplorerControl;
            if (explorer != null)
            {
                explorer.SortStrategy = mSortStrategy;
            }
        }

        public override bool IsValid()
        {
            var explorer = base.Explorer as RichMaterialExplorerControl;
            return explorer != null && explorer.DisplayObjects;
        }

        protected override bool IsChecked()
        {
            var explorer = Explorer as RichMaterialExplorerControl;
            return explorer != null && explorer.SortStrategy == mSortStrategy;
        }

        private ChangeSortStrategyCommand(string name, SceneMaterialSortStrategy targetSortStrategy)
        {
            mName = name;
            mSortStrategy = targetSortStrategy;
            UpdateCheckedState();
        }

        private void HandleSortStrategyChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }

        private readonly string mName;
        private readonly SceneMaterialSortStrategy mSortStrategy;
    }
}

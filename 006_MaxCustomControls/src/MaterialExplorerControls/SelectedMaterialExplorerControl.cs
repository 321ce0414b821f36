/*
 * The material explorer's lower panel: the materials of what is selected in the main panel. While
 * SyncToMaterialExplorer is on, it follows the main panel's selection; SyncToMaterialLevel makes it
 * list the topmost material of each selected sub-material or map rather than the item itself. It
 * lists an item with what is below it (and the rows above it, as filtered parents), hiding the
 * rest through a filter on its facade. Each option raises its own change event and is saved in a
 * SelectedMaterialExplorerState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CSharpUtilities;
using ExplorerFramework;
using MaxCustomControls.BaseMaterialControls;
using MaxMaterialBindings;

namespace MaxCustomControls.MaterialExplorerControls
{
    public class SelectedMaterialExplorerControl : RichMaterialExplorerControl
    {
        public SelectedMaterialExplorerControl()
        {
        }

        public SelectedMaterialExplorerControl(string aName, DataFacade aDataSource)
            : base(aName, aDataSource)
        {
            if (DataFacade != null)
            {
                DataFacade.FilterModel.EnableFilter(IsOutsideShownItems);
            }
        }

        internal override FilterDescriptionRegistry CreateFilterDescriptionRegistry()
        {
            return new SelectedMaterialExplorerFilterRegistry();
        }

        internal bool SyncToMaterialExplorer
        {
            get { return mSyncToMaterialExplorer; }
            set
            {
                if (mSyncToMaterialExplorer == value)
                {
                    return;
                }
                mSyncToMaterialExplorer = value;
                DelegateCaller.Call(SyncToMaterialExplorerChanged, this, EventArgs.Empty);
            }
        }

        internal event EventHandler SyncToMaterialExplorerChanged;

        internal bool SyncToMaterialLevel
        {
            get { return mSyncToMaterialLevel; }
            set
            {
                if (mSyncToMaterialLevel == value)
                {
                    return;
                }
                mSyncToMaterialLevel = value;
                DelegateCaller.Call(SyncToMaterialLevelChanged, this, EventArgs.Empty);
            }
        }

        internal event EventHandler SyncToMaterialLevelChanged;

        /// <summary>
        /// Lists what <paramref name="nodes"/> of the main panel's <paramref name="source"/> stand for:
        /// each node's item, or with SyncToMaterialLevel the topmost material above it. An object
        /// node stands for its material (the row below it, or else the one above it).
        /// </summary>
        internal void ShowMaterialsOf(DataFacade source, IEnumerable<TraversalNode> nodes)
        {
            mShownPaths.Clear();
            foreach (TraversalNode node in nodes)
            {
                TraversalNode target = node;
                if (IsObjectsNodePredicate.Evaluate(target))
                {
                    target = target.Children.FirstOrDefault() ?? target.ParentNode;
                }
                if (mSyncToMaterialLevel)
                {
                    while (target != null && !IsTopmostMaterialNodePredicate.Evaluate(target))
                    {
                        target = target.ParentNode;
                    }
                }
                if (target != null && !IsObjectsNodePredicate.Evaluate(target))
                {
                    mShownPaths.Add(ItemPath(source, target));
                }
            }
            DataFacade.Traversal = DataFacade.Traversal;
        }

        /// <summary>The names of a material or map row and the material rows above it, from the top.</summary>
        private static string ItemPath(DataFacade facade, TraversalNode node)
        {
            PropertyDescriptor name = facade.GetItemProperties()[NameProperty.GetName()];
            List<string> names = new List<string>();
            for (TraversalNode row = node; row != null && row.ParentNode != null; row = row.ParentNode)
            {
                if (!IsObjectsNodePredicate.Evaluate(row))
                {
                    names.Insert(0, (string)name.GetValue(row));
                }
            }
            return string.Join("/", names);
        }

        /// <summary>The panel's filter: hides the rows that are not a listed item or below one.</summary>
        private bool IsOutsideShownItems(TraversalNode node)
        {
            string path = ItemPath(DataFacade, node);
            return !mShownPaths.Any(shown => path == shown || path.StartsWith(shown + "/", StringComparison.Ordinal));
        }

        protected override ExplorerCustomizationState CreateState()
        {
            return new SelectedMaterialExplorerState(TreeList.VisibleColumns.Count);
        }

        public override ICustomizationState SaveState()
        {
            SelectedMaterialExplorerState state = base.SaveState() as SelectedMaterialExplorerState;
            if (state == null)
            {
                return null;
            }
            state.SyncToMaterialExplorer = SyncToMaterialExplorer;
            state.SyncToMaterialLevel = SyncToMaterialLevel;
            return state;
        }

        public override bool LoadState(ICustomizationState aState)
        {
            SelectedMaterialExplorerState state = aState as SelectedMaterialExplorerState;
            if (state == null || !base.LoadState(aState))
            {
                return false;
            }
            SyncToMaterialExplorer = state.SyncToMaterialExplorer;
            SyncToMaterialLevel = state.SyncToMaterialLevel;
            return true;
        }

        private bool mSyncToMaterialExplorer;
        private bool mSyncToMaterialLevel;
        private readonly HashSet<string> mShownPaths = new HashSet<string>();
    }
}

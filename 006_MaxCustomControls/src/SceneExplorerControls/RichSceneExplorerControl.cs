/*
 * Explorer panel for the scene's nodes and layers. Its left tool strip is the object-type filter
 * toolbar (with the advanced filter buttons). OrganizeViewBy lists the nodes by hierarchy or by
 * layer; it lives in the policy of the facade's SceneExplorerTraversal, and changing it assigns the
 * traversal again so the facade lists the rows anew. Layer rows sort before node rows
 * (SceneExplorerNodesComparer). ShowFrozen and ShowHidden say whether frozen and hidden nodes are
 * listed. While SyncSelection is on, the explorer's selection and the scene's selection follow
 * each other. SaveState and LoadState carry these, the filter buttons and the toolbars in a
 * SceneExplorerCustomizationState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using ExplorerFramework;
using SceneExplorer;

namespace MaxCustomControls.SceneExplorerControls
{
    public class RichSceneExplorerControl : ExplorerControl
    {
        public RichSceneExplorerControl()
        {
            InitializeComponentLocal();
        }

        public RichSceneExplorerControl(string aName, DataFacade aDataSource)
            : base(aName, aDataSource)
        {
            InitializeComponentLocal();
        }

        private void InitializeComponentLocal()
        {
            mFilterToolbar = new FilterToolbar(DataFacade.FilterModel, AdvancedFilter);
            mFilterToolbar.GripStyle = ToolStripGripStyle.Hidden;
            mFilterToolbar.Name = "mFilterToolbar";

            mScene = HostScene.Scene.Current;
            if (mScene != null)
            {
                mScene.Changed += HandleSceneChanged;
            }
            TreeList.SelectionChanged += HandleExplorerSelectionChanged;
            DataFacade.ListChanged += (sender, e) => SelectFromScene();
            mFirstRowSeen = FirstRow();
        }

        private TraversalNode FirstRow()
        {
            return DataFacade.Count > 0 ? DataFacade[0] : null;
        }

        public bool SyncSelection { get; set; } = true;

        private void HandleExplorerSelectionChanged(object sender, EventArgs e)
        {
            // While the facade's rows are being rebuilt (before this control hears of it), the tree
            // list's selection stands for rows that are gone: the scene's selection stays.
            if (!SyncSelection || mSyncingSelection || mScene == null || FirstRow() != mFirstRowSeen)
            {
                return;
            }
            mSyncingSelection = true;
            try
            {
                mScene.Select(GetSelectedNodes(false, false, false).OfType<TraversalObjectNode>().Select(n => n.SceneNode), true);
            }
            finally
            {
                mSyncingSelection = false;
            }
        }

        private void HandleSceneChanged(object sender, HostScene.SceneChangedEventArgs e)
        {
            if (e.Change == HostScene.SceneChange.SelectionChanged)
            {
                SelectFromScene();
            }
        }

        /// <summary>Selects the rows of the objects selected in the scene.</summary>
        private void SelectFromScene()
        {
            mFirstRowSeen = FirstRow();
            if (!SyncSelection || mSyncingSelection || mScene == null)
            {
                return;
            }
            mSyncingSelection = true;
            try
            {
                List<TraversalNode> rows = new List<TraversalNode>();
                for (int index = 0; index < DataFacade.Count; index++)
                {
                    TraversalObjectNode row = DataFacade[index] as TraversalObjectNode;
                    if (row != null && row.SceneNode.Selected)
                    {
                        rows.Add(row);
                    }
                }
                SetSelectedNodes(rows);
            }
            finally
            {
                mSyncingSelection = false;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            SelectFromScene();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mScene != null)
            {
                mScene.Changed -= HandleSceneChanged;
                mScene = null;
            }
            base.Dispose(disposing);
        }

        internal override ExplorerTreeList CreateExplorerTreeList()
        {
            return new SceneExplorerTreeList();
        }

        internal override MaxCustomControls.AdvancedSearch.ComparisonControlManager CreateComparisonManager()
        {
            return SceneExplorerComparisonManager.Singleton;
        }

        internal override FilterDescriptionRegistry CreateFilterDescriptionRegistry()
        {
            return new SceneExplorerFilterDescriptionRegistry();
        }

        public override QuickRegexFindHandler FindHandler
        {
            set
            {
                base.FindHandler = value;
                if (FindHandler != null)
                {
                    FindHandler.MatchedProperty = NameProperty.Create();
                }
            }
        }

        internal override void InitializeToolStripContainerLayout()
        {
            base.InitializeToolStripContainerLayout();
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Left, 0, mFilterToolbar);
        }

        public ViewType OrganizeViewBy
        {
            get
            {
                SceneExplorerTraversal traversal = DataFacade.Traversal as SceneExplorerTraversal;
                return traversal != null && traversal.SceneTraversalPolicy.ViewByLayer ? ViewType.ByLayer : ViewType.ByHierarchy;
            }
            set
            {
                SceneExplorerTraversal traversal = DataFacade.Traversal as SceneExplorerTraversal;
                bool byLayer = value == ViewType.ByLayer;
                if (traversal == null || traversal.SceneTraversalPolicy.ViewByLayer == byLayer)
                {
                    return;
                }
                traversal.SceneTraversalPolicy.ViewByLayer = byLayer;
                DataFacade.Traversal = traversal;
            }
        }

        public bool ShowFrozen { get; set; } = true;

        public bool ShowHidden { get; set; } = true;

        /// <summary>
        /// Shows the named columns, in the given order, and hides every other one; unknown names are
        /// skipped.
        /// </summary>
        public void SetVisibleColumns(string[] columnNames)
        {
            if (columnNames == null)
            {
                return;
            }
            TreeList.BeginUpdate();
            try
            {
                foreach (TreeListColumn column in TreeList.Columns)
                {
                    column.Visible = false;
                }
                int index = 0;
                foreach (string name in columnNames)
                {
                    TreeListColumn column = TreeList.Columns[name];
                    if (column != null)
                    {
                        column.VisibleIndex = index++;
                    }
                }
            }
            finally
            {
                TreeList.EndUpdate();
            }
        }

        protected override ExplorerCustomizationState CreateState()
        {
            return new SceneExplorerCustomizationState();
        }

        public override ICustomizationState SaveState()
        {
            SceneExplorerCustomizationState state = base.SaveState() as SceneExplorerCustomizationState;
            if (state == null)
            {
                return null;
            }
            state.OrganizeViewBy = OrganizeViewBy;
            state.ShowFrozen = ShowFrozen;
            state.ShowHidden = ShowHidden;
            state.SyncSelection = SyncSelection;
            if (FindHandler != null)
            {
                state.FindStyleOption = FindHandler.FindStyleOption;
                state.FindCaseSensitive = FindHandler.IsCaseSensitive;
            }
            mFilterToolbar.SaveFilterButtonStates(state);
            return state;
        }

        public override bool LoadState(ICustomizationState aState)
        {
            SceneExplorerCustomizationState state = aState as SceneExplorerCustomizationState;
            if (state == null || !base.LoadState(aState))
            {
                return false;
            }
            OrganizeViewBy = state.OrganizeViewBy;
            ShowFrozen = state.ShowFrozen;
            ShowHidden = state.ShowHidden;
            SyncSelection = state.SyncSelection;
            if (FindHandler != null)
            {
                FindHandler.FindStyleOption = state.FindStyleOption;
                FindHandler.IsCaseSensitive = state.FindCaseSensitive;
            }
            if (state.RawProperties != null)
            {
                mFilterToolbar.LoadFilterButtonStates(state);
            }
            RaiseSelectOptionsChanged();
            return true;
        }

        /// <summary>Scene tree list: layer rows sort before node rows.</summary>
        private sealed class SceneExplorerTreeList : ExplorerTreeList
        {
            public SceneExplorerTreeList()
            {
                NodesComparer = new SceneExplorerNodesComparer(this);
            }
        }

        private FilterToolbar mFilterToolbar;
        private HostScene.Scene mScene;
        private bool mSyncingSelection;
        private TraversalNode mFirstRowSeen;
    }
}

/*
 * Expands or collapses tree rows chosen by a predicate over their data nodes. The command holds
 * one reusable ChangeExpandStateOperation. Each time it runs, it gives that operation the current
 * explorer's data facade and hands it to the tree's node iterator, which calls the operation for
 * each row.
 */
namespace MaxCustomControls.CommandSystem
{
    using System;

    // ExplorerFramework objects.
    using ExplorerFramework;

    // DevExpress objects.
    using DevExpress.XtraTreeList.Nodes.Operations;
    using DevExpress.XtraTreeList.Nodes;

    internal class ChangeExpandStateCommand : StubCommand
    {

        public static Command Create(Predicate<TraversalNode> predicate, bool expand, string name)
        {
            return new MaxCustomControls.CommandSystem.ChangeExpandStateCommand(predicate, expand, name);
        }

        private ChangeExpandStateCommand(Predicate<TraversalNode> predicate, bool expand, string name) : base()
        {
            mOperation = new ChangeExpandStateOperation(predicate, expand);
            mName = name;
        }

        // Properties

        public override string Name
        {
            get { return mName; }
        }

        // Methods

        public override void Execute()
        {
            ExplorerControl explorer = (Explorer as ExplorerControl);
            if (explorer != null)
            {
                // The operation is built without a data facade, so it is refreshed from the
                // explorer on every run; without one, the operation returns early for every row.
                mOperation.DataFacade = explorer.DataFacade;
                explorer.TreeList.NodesIterator.DoOperation(mOperation);
            }
        }

        private string mName;

        private ChangeExpandStateOperation mOperation;
    }

    internal class ChangeExpandStateOperation : TreeListOperation
    {
        public ChangeExpandStateOperation(Predicate<TraversalNode> predicate, bool expand) 
        {
            mPredicate = predicate;
            mExpand = expand;
        }

        public DataFacade DataFacade
        {
            get { return mDataFacade; }
            set { mDataFacade = value; }
        }

        public override void Execute(TreeListNode node)
        {
            if (mDataFacade == null)
            {
                return;
            }

            // The row's Id indexes the facade to give the data node that the predicate tests.
            TraversalNode tNode = mDataFacade[node.Id];

            if (mPredicate(tNode))
            {
                ChangeNodeExpandState(node);
            }
        }

        /// <summary>
        /// Sets the whole subtree under a matching row, so descendants take the same state even
        /// when the predicate would reject them; because the iterator also visits those
        /// descendants, a matching one is set again.
        /// </summary>
        private void ChangeNodeExpandState(TreeListNode node)
        {
            node.Expanded = mExpand;

            for (int i = 0; i < node.Nodes.Count; ++i)
            {
                ChangeNodeExpandState(node.Nodes[i]);
            }
        }
    
        #region Data Members.

        private Predicate<TraversalNode> mPredicate;
        private DataFacade mDataFacade;
        /// <summary>
        /// Overwritten by the constructor; true means expand and false means collapse.
        /// </summary>
        private bool mExpand = true;

        #endregion Data Members.
    }

}

using System;
using DevExpress.XtraTreeList.Nodes.Operations;

using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Expands or collapses every tree node that matches the predicate.
    /// </summary>
    class ChangeExpandStateCommand : StubCommand
    {
        public static Command Create(Predicate<TraversalNode> predicate, bool expand, string name)
        {
            return new ChangeExpandStateCommand(predicate, expand, name);
        }

        private ChangeExpandStateCommand(Predicate<TraversalNode> predicate, bool expand, string name)
        {
            // One operation is built and reused; its data facade is set again on each run so that
            // it follows the current explorer.
            this.mOperation = new ChangeExpandStateOperation(predicate, expand);
            this.mName = name;
        }

        public override string Name
        {
            get { return mName; }
        }

        public override void Execute()
        {
            ExplorerControl explorer = Explorer as ExplorerControl;
            if (explorer != null)
            {
                this.mOperation.DataFacade = explorer.DataFacade;
                // The operation runs over all tree nodes through the nodes iterator; the predicate
                // decides which nodes it changes.
                explorer.TreeList.NodesIterator.DoOperation(mOperation);
            }
        }

        ChangeExpandStateOperation mOperation;
        private string mName;
    }
}

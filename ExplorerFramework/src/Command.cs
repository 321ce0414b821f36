/*
 * The explorers' command objects. A command has a display name, may be cancelable, tells whether it
 * can run now (IsValid) and runs with Execute. It acts on the Explorer it is bound to; subclasses
 * that follow the explorer's events override Explorer to subscribe in the setter.
 */
namespace ExplorerFramework
{
    public abstract class Command
    {
        protected Command()
        {
        }

        public abstract string Name { get; }

        public abstract bool Cancelable { get; }

        public abstract void Cancel();

        public abstract void Execute();

        /// <summary>
        /// True unless a subclass knows better; callers check it before Execute.
        /// </summary>
        public virtual bool IsValid()
        {
            return true;
        }

        public virtual Explorer Explorer
        {
            get { return mExplorer; }
            set { mExplorer = value; }
        }

        private Explorer mExplorer;
    }

    /// <summary>
    /// A command that acts on one node, e.g. the node something is dropped on.
    /// </summary>
    public abstract class NodeCommand : Command
    {
        public TraversalNode Node
        {
            get { return mNode; }
            set { mNode = value; }
        }

        private TraversalNode mNode;
    }

    /// <summary>
    /// A node command that also carries a set of nodes, e.g. the dragged nodes dropped on Node.
    /// </summary>
    public abstract class NodeCollectionCommand : NodeCommand
    {
        public TraversalNode[] NodeCollection
        {
            get { return mNodeCollection; }
            set { mNodeCollection = value; }
        }

        private TraversalNode[] mNodeCollection;
    }
}

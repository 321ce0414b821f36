/*
 * The bindings' commands: a fixed display name, not cancelable, acting on the rows selected in the
 * explorer the command is bound to.
 */
using ExplorerFramework;

namespace SceneBindings
{
    internal abstract class BindingCommand : Command
    {
        private readonly string mName;

        protected BindingCommand(string name)
        {
            mName = name;
        }

        public override string Name { get { return mName; } }

        public override bool Cancelable { get { return false; } }

        public override void Cancel()
        {
        }

        /// <summary>The rows selected in the bound explorer (never null).</summary>
        protected TraversalNode[] SelectedRows
        {
            get { return SceneRows.Selected(Explorer); }
        }
    }
}

namespace SceneBindings
{
    /// <summary>Selects in the scene the objects whose rows are selected in the explorer.</summary>
    internal sealed class SelectInScene : BindingCommand
    {
        public SelectInScene() : base("Select in Scene") { }

        public override bool IsValid() { return SceneRows.SceneNodes(SelectedRows).Count > 0; }

        public override void Execute() { SceneRows.SelectInScene(SceneRows.SceneNodes(SelectedRows)); }
    }
}

namespace SceneBindings
{
    /// <summary>Asks the host to open one of its own windows.</summary>
    internal sealed class HostCommand : BindingCommand
    {
        private readonly string mRequest;

        public HostCommand(string name, string request) : base(name)
        {
            mRequest = request;
        }

        public override void Execute() { HostScene.HostRequests.Report(mRequest); }
    }
}

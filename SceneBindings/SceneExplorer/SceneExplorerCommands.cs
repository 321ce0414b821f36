/*
 * The scene explorer's commands: copy, cut and paste of the selected objects (through a clipboard
 * the explorers share), and showing them in the host's track view.
 */
using System.Collections.Generic;
using System.Linq;
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace SceneExplorer
{
    /// <summary>The objects copied or cut last.</summary>
    internal static class NodeClipboard
    {
        public static List<SceneNode> Nodes = new List<SceneNode>();
    }

    internal sealed class CopyNodes : BindingCommand
    {
        private readonly bool mCut;

        public CopyNodes(bool cut) : base(cut ? "Cut" : "Copy")
        {
            mCut = cut;
        }

        public override bool IsValid() { return SceneRows.SceneNodes(SelectedRows).Count > 0; }

        public override void Execute()
        {
            NodeClipboard.Nodes = SceneRows.SceneNodes(SelectedRows);
            if (mCut)
            {
                foreach (SceneNode node in NodeClipboard.Nodes)
                {
                    node.Scene.RemoveNode(node);
                }
            }
        }
    }

    public static class CopyNodesCommand
    {
        public static Command Create() { return new CopyNodes(false); }
    }

    public static class CutNodesCommand
    {
        public static Command Create() { return new CopyNodes(true); }
    }

    /// <summary>Puts a copy of each object on the clipboard in the scene, under a name no object has.</summary>
    public static class PasteNodesCommand
    {
        public static Command Create() { return new Paste(); }

        private sealed class Paste : BindingCommand
        {
            public Paste() : base("Paste") { }

            public override bool IsValid() { return NodeClipboard.Nodes.Count > 0; }

            public override void Execute()
            {
                Scene scene = SceneRows.Scene;
                foreach (SceneNode node in NodeClipboard.Nodes)
                {
                    node.CopyTo(scene.MakeUniqueName(node.Name));
                }
            }
        }
    }

    /// <summary>Shows the selected objects in the host's track view.</summary>
    public static class DisplayNodeInTrackViewCommand
    {
        public static Command Create() { return new TrackView(); }

        private sealed class TrackView : BindingCommand
        {
            public TrackView() : base("Display in Track View") { }

            public override bool IsValid() { return SceneRows.SceneNodes(SelectedRows).Count > 0; }

            public override void Execute()
            {
                HostRequests.Report("Track view: " + string.Join(", ", SceneRows.SceneNodes(SelectedRows).Select(n => n.Name)));
            }
        }
    }
}

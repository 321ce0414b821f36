/*
 * The crease explorer's row tests, used as Predicate<TraversalNode> method groups by its filters,
 * select-all and expand commands.
 */
using ExplorerFramework;
using HostScene;

namespace MaxCreaseBindings
{
    public static class IsCreasePredicate
    {
        public static bool Evaluate(TraversalNode node) { return node is TraversalCreaseBaseNode; }
    }

    public static class IsVertexCreasePredicate
    {
        public static bool Evaluate(TraversalNode node) { return node is TraversalCreaseBaseNode c && c.Crease.Kind == CreaseKind.Vertex; }
    }

    public static class IsEdgeCreasePredicate
    {
        public static bool Evaluate(TraversalNode node) { return node is TraversalCreaseBaseNode c && c.Crease.Kind == CreaseKind.Edge; }
    }

    /// <summary>Matches the object rows.</summary>
    public static class IsObjectsNodePredicate
    {
        public static bool Evaluate(TraversalNode node) { return node is TraversalSceneNode; }
    }
}

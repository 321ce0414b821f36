/*
 * The material explorer's row tests, used as Predicate<TraversalNode> method groups by its
 * select-all and expand commands.
 */
using ExplorerFramework;
using HostScene;

namespace MaxMaterialBindings
{
    public static class IsMaterialPredicate
    {
        public static bool Evaluate(TraversalNode node) { return node is TraversalMaterialBaseNode m && m.Item is Material; }
    }

    public static class IsTexmapPredicate
    {
        public static bool Evaluate(TraversalNode node) { return node is TraversalMaterialBaseNode m && m.Item is Texmap; }
    }

    /// <summary>Matches the material rows that sit below no other material or map.</summary>
    public static class IsTopmostMaterialNodePredicate
    {
        public static bool Evaluate(TraversalNode node) { return IsMaterialPredicate.Evaluate(node) && ((TraversalMaterialBaseNode)node).ParentItem == null; }
    }

    /// <summary>Matches the object rows.</summary>
    public static class IsObjectsNodePredicate
    {
        public static bool Evaluate(TraversalNode node) { return node is TraversalSceneNode; }
    }
}

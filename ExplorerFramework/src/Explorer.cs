/*
 * What a command or handler sees of an explorer control: its data facade and its node selection.
 */
namespace ExplorerFramework
{
    public interface Explorer
    {
        DataFacade DataFacade { get; }

        bool IsNodeSelected(TraversalNode node);

        /// <summary>
        /// The selected nodes; callers pass (false, false, false) for the plain selection, and the
        /// implementing control gives the flags their meaning.
        /// </summary>
        TraversalNode[] GetSelectedNodes(bool includeChildren, bool includeParents, bool includeHidden);
    }
}

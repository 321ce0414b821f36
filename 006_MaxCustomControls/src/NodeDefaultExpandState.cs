/*
 * Default policy answering true for every node id from both virtual checks, so subclasses override
 * only what differs.
 */
using ExplorerFramework;

namespace MaxCustomControls
{
    class NodeDefaultExpandState
    {
        public virtual bool IsExpanded(int nodeID)
        {
            return true;
        }

        public virtual bool CheckIfRecordState(int nodeID)
        {
            return true;
        }
    }
}

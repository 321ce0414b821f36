namespace MaxCustomControls
{
    /// <summary>
    /// Class that colects the different implementations for expanded and collapsed states
    /// </summary>
    class NodeDefaultExpandState
    {
        /// <summary>
        /// Base behaviour reports every node as expanded and in record state; subclasses override
        /// either answer per node ID.
        /// </summary>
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

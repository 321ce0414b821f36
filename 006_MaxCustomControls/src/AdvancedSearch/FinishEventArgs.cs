/*
 * Carries the predicate from a finished search to its handlers. The predicate may be null, and
 * SelectFormCreator treats null as clearing the selection.
 */
using System;
using ExplorerFramework;
namespace MaxCustomControls.AdvancedSearch
{
    public delegate void FinishEventHandler(object sender, FinishEventArgs e);

    public class FinishEventArgs :EventArgs
    {
        private Predicate<TraversalNode> mPredicate;

        public FinishEventArgs(Predicate<TraversalNode> predicate)
        {
            this.mPredicate = predicate;
        }

        public Predicate<TraversalNode> Predicate
        {
            get
            {
                return mPredicate;
            }
        }


    }
}

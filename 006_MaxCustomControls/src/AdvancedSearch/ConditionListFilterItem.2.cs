using System;
using System.Linq;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
    /// <summary>
    /// Filter item built from a list of conditions, combined either with AND (MatchAll) or with OR.
    /// </summary>
    class ConditionListFilterItem : FilterItem
    {
        public static readonly string ConditionsPropertyName = "Conditions";
        public static readonly string MatchAllPropertyName = "MatchAll";

        /// <summary>
        /// Raises a change notification only when a different list instance is assigned.
        /// </summary>
        public ConditionListDataSource Conditions
        {
            get
            {
                return mConditions;
            }
            set
            {
                if (value != mConditions)
                {
                    mConditions = value;
                    OnPropertyChanged(ConditionsPropertyName);
                }
            }
        }

        public bool MatchAll
        {
            get
            {
                return mMatchAll;
            }
            set
            {
                if (value != mMatchAll)
                {
                    mMatchAll = value;
                    OnPropertyChanged(MatchAllPropertyName);
                }
            }
        }

        /// <summary>
        /// Returns true for nodes that fail the combination, so true here means the node is
        /// excluded. With MatchAll an empty list gives All = true, so nothing is filtered;
        /// otherwise Any = false, so every node is filtered.
        /// </summary>
        public override bool Filter(TraversalNode node)
        {
            return !(MatchAll ? Conditions.All(c => c.Predicate(node)) : Conditions.Any(c => c.Predicate(node)));
        }

        private ConditionListDataSource mConditions;
        private bool mMatchAll;
    }
}

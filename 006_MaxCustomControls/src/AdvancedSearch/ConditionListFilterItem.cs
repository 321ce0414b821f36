/*
 * Filters traversal nodes against a list of conditions, needing either every condition or just one
 * to hold. Replacing the list or the mode raises a property-change notice.
 */
using ExplorerFramework;
using MaxCustomControls.AdvancedSearch;
using System;
using System.Linq;
namespace MaxCustomControls.AdvancedSearch
{
    internal class ConditionListFilterItem : FilterItem
    {
        private ConditionListDataSource mConditions;
        private bool mMatchAll;

        public ConditionListDataSource Conditions
        {
            get => mConditions;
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
            get { return mMatchAll; }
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
        /// Returns true for nodes that fail the match. Under MatchAll, a node that passes every
        /// predicate gives false; otherwise one passing predicate gives false. An empty list gives
        /// false under MatchAll, because All is true, and true otherwise, because Any is false. A
        /// condition without a predicate (an invalid one) does not apply.
        /// </summary>
        public override bool Filter(TraversalNode node)
        {
            if (MatchAll)
                return !Conditions.All(c => c.Predicate?.Invoke(node) ?? true);
            else
                return !Conditions.Any(c => c.Predicate?.Invoke(node) ?? false);
        }
    
        public static readonly string ConditionsPropertyName = "Conditions";
        public static readonly string MatchAllPropertyName = "MatchAll";
    }
}

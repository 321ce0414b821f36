/*
 * The filters of one DataFacade. Filters are IFilterItems; the predicate forms wrap a predicate in a
 * PredicateFilterItem and find it again by the predicate, so a method group such as
 * IsVertexCreasePredicate.Evaluate names the same filter wherever it is written. Every change raises
 * FilterChanged once, naming the filters it touched; the facade then filters its rows again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ExplorerFramework
{
    public class FilterModel
    {
        /// <summary>
        /// Predicate filters are named in the event by their predicate, so a handler asks
        /// IsFilterChanged with the same method group it filters with.
        /// </summary>
        public event EventHandler<FilterEventArgs> FilterChanged;

        /// <summary>
        /// Adds a filter (disabled) unless one with the same predicate is already there.
        /// </summary>
        public void AddFilter(Predicate<TraversalNode> filter)
        {
            GetOrAdd(filter);
        }

        /// <summary>
        /// Duplicates are found by List.Contains, which uses the item's Equals. Subscribing to
        /// PropertyChanged means that setting Enabled on the item directly, or a subclass changing
        /// what it filters on, also raises FilterChanged. An item added disabled hides nothing, so
        /// it raises no event.
        /// </summary>
        public void AddFilter(IFilterItem filter)
        {
            if (mFilters.Contains(filter))
            {
                return;
            }
            mFilters.Add(filter);
            INotifyPropertyChanged notifier = filter as INotifyPropertyChanged;
            if (notifier != null)
            {
                notifier.PropertyChanged += HandleFilterPropertyChanged;
            }
            if (filter.Enabled)
            {
                OnFilterChanged(new[] { filter });
            }
        }

        /// <summary>
        /// GetOrAdd adds a new predicate filter disabled and raises nothing for it, so enabling an
        /// unknown predicate raises FilterChanged once, from SetEnabled.
        /// </summary>
        public void EnableFilter(Predicate<TraversalNode> filter)
        {
            SetEnabled(new[] { GetOrAdd(filter) }, item => true);
        }

        public void DisableFilter(Predicate<TraversalNode> filter)
        {
            SetEnabled(new[] { GetOrAdd(filter) }, item => false);
        }

        /// <summary>
        /// Find is used rather than GetOrAdd, so a query never adds a filter; an unknown predicate
        /// gives false.
        /// </summary>
        public bool IsFilterEnabled(Predicate<TraversalNode> filter)
        {
            IFilterItem item = Find(filter);
            return item != null && item.Enabled;
        }

        public void EnableFilterList(IEnumerable<Predicate<TraversalNode>> filters)
        {
            SetEnabled(GetOrAdd(filters), item => true);
        }

        public void DisableFilterList(IEnumerable<Predicate<TraversalNode>> filters)
        {
            SetEnabled(GetOrAdd(filters), item => false);
        }

        /// <summary>
        /// Each filter flips from its own state: with A enabled and B disabled, A becomes disabled
        /// and B enabled, and one event names both.
        /// </summary>
        public void InvertFilterList(IEnumerable<Predicate<TraversalNode>> filters)
        {
            SetEnabled(GetOrAdd(filters), item => !item.Enabled);
        }

        /// <summary>
        /// An unknown item that arrives already enabled raises its own FilterChanged in AddFilter,
        /// before the one SetEnabled raises.
        /// </summary>
        public void EnableFilterList(IEnumerable<IFilterItem> filters)
        {
            SetEnabled(AddAll(filters), item => true);
        }

        public void DisableFilterList(IEnumerable<IFilterItem> filters)
        {
            SetEnabled(AddAll(filters), item => false);
        }

        public void InvertFilterList(IEnumerable<IFilterItem> filters)
        {
            SetEnabled(AddAll(filters), item => !item.Enabled);
        }

        /// <summary>
        /// True when an enabled filter hides the node.
        /// </summary>
        public bool IsNodeFiltered(TraversalNode node)
        {
            // The filters are checked in the order they were added, stopping at the first enabled
            // filter that hides the node; with no enabled filter the node is shown.
            foreach (IFilterItem filter in mFilters)
            {
                if (filter.Enabled && filter.Filter(node))
                {
                    return true;
                }
            }
            return false;
        }

        private IFilterItem Find(Predicate<TraversalNode> predicate)
        {
            foreach (IFilterItem filter in mFilters)
            {
                PredicateFilterItem predicateItem = filter as PredicateFilterItem;
                // Two delegates made from the same method on the same target compare equal, so a
                // method group written again finds the item made from it before.
                if (predicateItem != null && predicateItem.Predicate.Equals(predicate))
                {
                    return filter;
                }
            }
            return null;
        }

        /// <summary>
        /// The new PredicateFilterItem starts disabled, because its Enabled field defaults to
        /// false.
        /// </summary>
        private IFilterItem GetOrAdd(Predicate<TraversalNode> predicate)
        {
            IFilterItem item = Find(predicate);
            if (item == null)
            {
                item = new PredicateFilterItem(predicate);
                AddFilter(item);
            }
            return item;
        }

        private List<IFilterItem> GetOrAdd(IEnumerable<Predicate<TraversalNode>> predicates)
        {
            List<IFilterItem> items = new List<IFilterItem>();
            foreach (Predicate<TraversalNode> predicate in predicates)
            {
                items.Add(GetOrAdd(predicate));
            }
            return items;
        }

        private List<IFilterItem> AddAll(IEnumerable<IFilterItem> filters)
        {
            // The sequence is copied once, so the items added here are the same ones SetEnabled
            // later walks.
            List<IFilterItem> items = new List<IFilterItem>(filters);
            foreach (IFilterItem item in items)
            {
                AddFilter(item);
            }
            return items;
        }

        /// <summary>
        /// Sets each filter's state and raises one FilterChanged for those that changed.
        /// </summary>
        private void SetEnabled(IEnumerable<IFilterItem> items, Func<IFilterItem, bool> newState)
        {
            List<IFilterItem> changed = new List<IFilterItem>();
            // While the flag is set, HandleFilterPropertyChanged does not forward each item's
            // PropertyChanged, so the batch raises a single event; the finally clears the flag
            // even if a setter throws.
            mUpdating = true;
            try
            {
                foreach (IFilterItem item in items)
                {
                    // newState runs before the assignment, so the invert form reads the old state.
                    bool enabled = newState(item);
                    if (item.Enabled != enabled)
                    {
                        item.Enabled = enabled;
                        changed.Add(item);
                    }
                }
            }
            finally
            {
                mUpdating = false;
            }
            // If nothing changed, no event is raised.
            if (changed.Count > 0)
            {
                OnFilterChanged(changed);
            }
        }

        /// <summary>
        /// This forwards changes made outside SetEnabled. The sender is cast to IFilterItem because
        /// this handler is attached only by AddFilter(IFilterItem).
        /// </summary>
        private void HandleFilterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!mUpdating)
            {
                OnFilterChanged(new[] { (IFilterItem)sender });
            }
        }

        private void OnFilterChanged(IEnumerable<IFilterItem> changed)
        {
            EventHandler<FilterEventArgs> handler = FilterChanged;
            if (handler != null)
            {
                handler(this, new FilterEventArgs(changed));
            }
        }

        private readonly List<IFilterItem> mFilters = new List<IFilterItem>();
        private bool mUpdating;
    }

    /// <summary>
    /// Names the filters a FilterModel change touched.
    /// </summary>
    public class FilterEventArgs : EventArgs
    {
        public FilterEventArgs(Predicate<TraversalNode> filter)
        {
            mChanged.Add(filter);
        }

        internal FilterEventArgs(IEnumerable<IFilterItem> filters)
        {
            foreach (IFilterItem filter in filters)
            {
                PredicateFilterItem predicateItem = filter as PredicateFilterItem;
                // Predicate items are stored by their predicate and other items by themselves, so
                // IsFilterChanged matches a predicate through delegate equality.
                mChanged.Add(predicateItem != null ? (object)predicateItem.Predicate : filter);
            }
        }

        public bool IsFilterChanged(Predicate<TraversalNode> filter)
        {
            return mChanged.Contains(filter);
        }

        private readonly List<object> mChanged = new List<object>();
    }
}

/*
 * Filters of a FilterModel. An enabled filter hides each node for which Filter returns true; a
 * disabled one hides nothing. FilterItem raises PropertyChanged when it changes (Enabled, or what a
 * subclass filters on), which the model passes on as FilterChanged.
 */
using System;
using System.ComponentModel;

namespace ExplorerFramework
{
    public interface IFilterItem
    {
        bool Enabled { get; set; }

        /// <summary>
        /// True when the node is to be hidden while the filter is enabled.
        /// </summary>
        bool Filter(TraversalNode node);
    }

    public abstract class FilterItem : IFilterItem, INotifyPropertyChanged
    {
        public bool Enabled
        {
            get { return mEnabled; }
            set
            {
                if (value != mEnabled)
                {
                    mEnabled = value;
                    OnPropertyChanged("Enabled");
                }
            }
        }

        public abstract bool Filter(TraversalNode node);

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private bool mEnabled;
    }

    /// <summary>
    /// A filter hiding the nodes a predicate matches. The model finds it again by its predicate.
    /// </summary>
    public class PredicateFilterItem : FilterItem
    {
        public PredicateFilterItem(Predicate<TraversalNode> predicate)
        {
            mPredicate = predicate;
        }

        public Predicate<TraversalNode> Predicate
        {
            get { return mPredicate; }
        }

        public override bool Filter(TraversalNode node)
        {
            return mPredicate(node);
        }

        private readonly Predicate<TraversalNode> mPredicate;
    }

    /// <summary>
    /// Combines two predicates with a logical and; a null side is left out, so two nulls give null.
    /// </summary>
    public static class AndPredicate
    {
        public static Predicate<TraversalNode> Create(Predicate<TraversalNode> first, Predicate<TraversalNode> second)
        {
            if (first == null)
            {
                return second;
            }
            if (second == null)
            {
                return first;
            }
            return node => first(node) && second(node);
        }
    }

    /// <summary>
    /// Combines two predicates with a logical or; a null side is left out, so two nulls give null.
    /// </summary>
    public static class OrPredicate
    {
        public static Predicate<TraversalNode> Create(Predicate<TraversalNode> first, Predicate<TraversalNode> second)
        {
            if (first == null)
            {
                return second;
            }
            if (second == null)
            {
                return first;
            }
            return node => first(node) || second(node);
        }
    }
}

using System.Collections;
using System.Collections.Generic;

namespace CSharpUtilities
{
    /// <summary>
    /// A set that enumerates its items in the order they were first added. Equality is decided by
    /// Comparer, which is EqualityComparer&lt;T&gt;.Default unless one is given.
    /// </summary>
    public class Set<T> : IEnumerable<T>
    {
        private readonly List<T> mItems;
        private readonly HashSet<T> mLookup;

        public Set() : this(0, null) { }

        public Set(int capacity) : this(capacity, null) { }

        public Set(ICollection<T> collection) : this(collection, null) { }

        public Set(IEqualityComparer<T> comparer) : this(0, comparer) { }

        public Set(int capacity, IEqualityComparer<T> comparer)
        {
            Comparer = comparer ?? EqualityComparer<T>.Default;
            mItems = new List<T>(capacity);
            mLookup = new HashSet<T>(Comparer);
        }

        public Set(ICollection<T> collection, IEqualityComparer<T> comparer) : this(collection.Count, comparer)
        {
            AddRange(collection);
        }

        /// <summary>
        /// Copies the items of other and shares its comparer.
        /// </summary>
        public Set(Set<T> other) : this(other.Count, other.Comparer)
        {
            AddRange(other);
        }

        public IEqualityComparer<T> Comparer { get; private set; }

        public int Count
        {
            get { return mItems.Count; }
        }

        /// <summary>
        /// An item already in the set is ignored and keeps its place.
        /// </summary>
        public void Add(T item)
        {
            if (mLookup.Add(item))
            {
                mItems.Add(item);
            }
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        public bool Contains(T item)
        {
            return mLookup.Contains(item);
        }

        /// <summary>
        /// Removing an item that is not in the set does nothing.
        /// </summary>
        public void Remove(T item)
        {
            if (mLookup.Remove(item))
            {
                mItems.RemoveAt(mItems.FindIndex(x => Comparer.Equals(x, item)));
            }
        }

        public void Clear()
        {
            mItems.Clear();
            mLookup.Clear();
        }

        /// <summary>
        /// Adds every item of other; new items come after the existing ones.
        /// </summary>
        public void Union(Set<T> other)
        {
            AddRange(other);
        }

        /// <summary>
        /// Keeps only the items that other also holds.
        /// </summary>
        public void Intersection(Set<T> other)
        {
            foreach (T item in mItems.ToArray())
            {
                if (!other.Contains(item))
                {
                    Remove(item);
                }
            }
        }

        public void RemoveRange(Set<T> other)
        {
            foreach (T item in other)
            {
                Remove(item);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return mItems.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

/*
 * The filters an explorer offers on its filter toolbar, each under a key (usually a FilterKey enum
 * value of the subclass), in the order they were added. Enumerating the registry gives the key and
 * description pairs in that order; AllFilters gives the filter items alone, for the commands that
 * enable, disable or invert every filter at once. Subclasses fill it in their constructor.
 */
using System.Collections;
using System.Collections.Generic;
using ExplorerFramework;

namespace MaxCustomControls
{
    internal class FilterDescriptionRegistry : IEnumerable<KeyValuePair<object, FilterDescription>>
    {
        public FilterDescriptionRegistry()
        {
        }

        /// <summary>
        /// Adding a second description under a key already used replaces the first one in place.
        /// </summary>
        protected void AddFilterDescription(object key, FilterDescription description)
        {
            int index = mKeys.IndexOf(key);
            if (index >= 0)
            {
                mDescriptions[index] = description;
                return;
            }
            mKeys.Add(key);
            mDescriptions.Add(description);
        }

        public List<IFilterItem> AllFilters
        {
            get
            {
                List<IFilterItem> filters = new List<IFilterItem>();
                foreach (FilterDescription description in mDescriptions)
                {
                    if (description != null && description.Filter != null)
                    {
                        filters.Add(description.Filter);
                    }
                }
                return filters;
            }
        }

        public IEnumerator<KeyValuePair<object, FilterDescription>> GetEnumerator()
        {
            for (int i = 0; i < mKeys.Count; ++i)
            {
                yield return new KeyValuePair<object, FilterDescription>(mKeys[i], mDescriptions[i]);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private readonly List<object> mKeys = new List<object>();
        private readonly List<FilterDescription> mDescriptions = new List<FilterDescription>();
    }
}

using System.Collections;
using System.Collections.Generic;

namespace CSharpUtilities
{
    /// <summary>
    /// Lets an enumerator be used where an IEnumerable is needed (foreach, LINQ). The enumerator is
    /// handed out as it is, so the items can be walked once.
    /// </summary>
    public class Enumerable<T> : IEnumerable<T>
    {
        private readonly IEnumerator<T> mEnumerator;

        public Enumerable(IEnumerator<T> enumerator)
        {
            mEnumerator = enumerator;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return mEnumerator;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

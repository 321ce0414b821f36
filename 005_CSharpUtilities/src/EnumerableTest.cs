using NUnit.Framework;
using System.Collections;
using System.Collections.Generic;

namespace CSharpUtilities
{
    [TestFixture]
    public class EnumerableTest
    {
        /// <summary>
        /// The enumerator starts at -1, so Current is valid only after MoveNext has returned true.
        /// After the last item MoveNext returns false.
        /// </summary>
        private class CustomEnumerator : IEnumerator<int>
        {
            private int[] mItems = { 0, 1, 2, 3, 4, 5, 6 };

            private int mCurrentIndex = -1;

            public void Dispose()
            {
                
            }

            public int Current
            {
                get { return mItems[mCurrentIndex]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                mCurrentIndex++;
                return (mCurrentIndex < mItems.Length);
            }

            public void Reset()
            {
                mCurrentIndex = -1;
            }
        }

        [Test]
        public void TestEnumerable()
        {
            var hasChanged = false;
            var expected = 0;
            // The wrapper must pass items through in the source order, 0 to 6, with none skipped.
            using (var it = new Enumerable<int>(new CustomEnumerator()).GetEnumerator())
            {
                while (it.MoveNext())
                {
                    var i = it.Current;
                    Assert.AreEqual(expected, i);
                    expected++;
                    if (i == 6)
                    {
                        hasChanged = true;
                    }
                }
            }
            // This proves the final item, 6, was reached and the loop did not stop early.
            Assert.IsTrue(hasChanged);
        }
    }
}

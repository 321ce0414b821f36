using System;
using System.Collections.Generic;
using NUnit.Framework;

namespace CSharpUtilities
{
    [TestFixture]
    public class ArrayProducerTest
    {
        [Test]
        public void TestToArrayEmpty()
        {
            var empty = ArrayProducer.ToArray<int>(new List<int>());
            Assert.AreEqual(new int[0], empty);
        }

        [Test]
        public void TestToArrayWithItems()
        {
            var original = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };

            var empty = ArrayProducer.ToArray<int>(new List<int>(original));
            Assert.AreEqual(original, empty);
        }

        [Test]
        public void TestSliceFromIndex()
        {
            var original = new int[] { 0, 1, 2, 3, 4, 5 };

            var piece1 = ArrayProducer.Slice(original, 3);
            Assert.AreEqual(new int[] { 3, 4, 5 }, piece1);

            // A fromIndex equal to source.Length gives a computed length of 0, so the result is
            // empty.
            var piece2 = ArrayProducer.Slice(original, 6);
            Assert.AreEqual(new int[0], piece2);

            // -1 asks for Length + 1 elements starting at source[-1], and that first read throws
            // IndexOutOfRangeException.
            try
            {
                ArrayProducer.Slice(original, -1);
                Assert.Fail("Slice expected to throw for -1 index.");
            }
            catch (Exception)
            { }

            // Slicing a jagged array copies references to the inner arrays, not their contents.
            var source2 = new int[][] {
                new int[] {0, 1},
                new int[] {2, 3},
                new int[] {4, 5},
                new int[] {6, 7}
            };
            var piece3 = ArrayProducer.Slice(source2, 2);
            Assert.AreEqual(new int[][] {
                new int[] {4, 5},
                new int[] {6, 7}
            }, piece3);
        }

        [Test]
        public void TestSliceWithLength()
        {
            var original = new int[] { 0, 1, 2, 3, 4, 5 };

            var piece1 = ArrayProducer.Slice(original, 3, 2);
            Assert.AreEqual(new int[] { 3, 4 }, piece1);

            // Starting at the end still returns the requested length, filled with default zeros,
            // not an empty array.
            var piece2 = ArrayProducer.Slice(original, 6, 3);
            Assert.AreEqual(new int[3], piece2);

            // Only 3 elements exist from index 3. The remaining 3 slots stay 0.
            var piece3 = ArrayProducer.Slice(original, 3, 6);
            Assert.AreEqual(new int[] { 3, 4, 5, 0, 0, 0 }, piece3);

            try
            {
                ArrayProducer.Slice(original, -1);
                Assert.Fail("Slice expected to throw for negative index.");
            }
            catch (Exception)
            { }

            // With reference types, the padding past the end of source is null.
            object o1 = 2, o2 = 3.14, o3 = string.Empty;
            var objectSlice = ArrayProducer.Slice(new object[] { o1, o2, o3 }, 1, 3);
            Assert.AreEqual(new object[] { o2, o3, null }, objectSlice);

            var source2 = new int[][] {
                new int[] {0, 1},
                new int[] {2, 3},
                new int[] {4, 5},
                new int[] {6, 7}
            };
            var piece4 = ArrayProducer.Slice(source2, 1, 2);
            Assert.AreEqual(new int[][] {
                new int[] {2, 3},
                new int[] {4, 5}
            }, piece4);
        }
    }
}

using System;
using System.Collections.Generic;

using NUnit.Framework;

namespace CSharpUtilities
{
	#region SetTest

	[TestFixture]
	public class SetTest
	{
		#region private classes

		/// <summary>
		/// Forwards to the default comparer but is a separate instance, so the AreSame checks can
		/// tell whether a set kept the comparer it was given or fell back to
		/// EqualityComparer&lt;int&gt;.Default.
		/// </summary>
		private class DifferentEqualityComparer : EqualityComparer<int>
		{

			public override bool Equals(int x, int y)
			{ return EqualityComparer<int>.Default.Equals(x, y); }

			public override int GetHashCode(int obj)
			{ return EqualityComparer<int>.Default.GetHashCode(obj); }
		}

		#endregion

		#region object fields

		private Set<int> mEmptySet;
		private Set<int> mLhs;
		private Set<int> mRhs;
		private DifferentEqualityComparer mComparer;

		#endregion

		#region setup

		/// <summary>
		/// NUnit runs this before every test, so tests that change mLhs do not affect each other.
		/// mLhs is {0..5} and mRhs is {0, 3, 6, 9}; they share only 0 and 3.
		/// </summary>
		[SetUp]
		public void SetUp()
		{
			mEmptySet = new Set<int>();
			mLhs = new Set<int>();
			mLhs.AddRange(new int[] {0, 1, 2, 3, 4, 5});
			mRhs = new Set<int>();
			mRhs.AddRange(new int[] {0, 3, 6, 9});
			mComparer = new DifferentEqualityComparer();
		}

		#endregion

		#region constructor tests

		[Test]
		public void TestDefaultConstructor()
		{
			Set<int> uut = new Set<int>();

			Assert.AreEqual(0, uut.Count);
			Assert.AreSame(EqualityComparer<int>.Default, uut.Comparer);

			uut.Add(0);
			Assert.IsTrue(uut.Contains(0));
		}

		[Test]
		public void TestCapacityConstructor()
		{
			Set<int> uut = new Set<int>(1);

			Assert.AreEqual(0, uut.Count);
			Assert.AreSame(EqualityComparer<int>.Default, uut.Comparer);

			uut.Add(0);
			Assert.IsTrue(uut.Contains(0));
		}

		[Test]
		public void TestCollectionConstructor()
		{
			int[] collection = {1, 2, 3};
			Set<int> uut = new Set<int>((ICollection<int>)collection);

			// Array equality in NUnit is checked element by element in order, so this expects the
			// set to enumerate its items in the order the collection supplied them.
			int[] items = ArrayProducer.ToArray(uut);
			Assert.AreEqual(collection, items);

			Assert.AreSame(EqualityComparer<int>.Default, uut.Comparer);

			uut.Add(0);
			Assert.IsTrue(uut.Contains(0));
		}

		[Test]
		public void TestComparerConstructor()
		{
			Set<int> uut = new Set<int>(mComparer);

			Assert.AreEqual(0, uut.Count);
			Assert.AreSame(mComparer, uut.Comparer);

			uut.Add(0);
			Assert.IsTrue(uut.Contains(0));
		}

		[Test]
		public void TestCapacityComparerConstructor()
		{
			Set<int> uut = new Set<int>(1, mComparer);

			Assert.AreEqual(0, uut.Count);
			Assert.AreSame(mComparer, uut.Comparer);

			uut.Add(0);
			Assert.IsTrue(uut.Contains(0));
		}

		[Test]
		public void TestCollectionComparerConstructor()
		{
			int[] collection = {1, 2, 3};
			Set<int> uut = new Set<int>((ICollection<int>)collection, mComparer);

			int[] items = ArrayProducer.ToArray(uut);
			Assert.AreEqual(collection, items);

			Assert.AreSame(mComparer, uut.Comparer);

			uut.Add(0);
			Assert.IsTrue(uut.Contains(0));
		}

		[Test]
		public void TestSetConstructor()
		{
			Set<int> uut = new Set<int>(mLhs);

			int[] orig = ArrayProducer.ToArray(mLhs);
			int[] items = ArrayProducer.ToArray(uut);
			Assert.AreEqual(orig, items);

			Assert.AreSame(mLhs.Comparer, uut.Comparer);

			uut.Add(10);
			Assert.IsTrue(uut.Contains(10));

			// Adding to the copy must not reach the source set.
			Assert.IsFalse(mLhs.Contains(10));
		}

		#endregion

		#region Count tests

		[Test]
		public void TestCount()
		{
			Assert.AreEqual(0, mEmptySet.Count);
			Assert.AreEqual(6, mLhs.Count);
		}

		#endregion

		#region Clear tests

		[Test]
		public void TestClear()
		{
			mLhs.Clear();
			int[] items = ArrayProducer.ToArray(mLhs);

			Assert.AreEqual(new int[] {}, items);
		}

		[Test]
		public void TestClearEmpty()
		{
			mEmptySet.Clear();
			int[] items = ArrayProducer.ToArray(mEmptySet);

			Assert.AreEqual(new int[] {}, items);
		}

		#endregion

		#region Add/Remove tests

		[Test]
		public void TestAddNew()
		{
			Assert.IsFalse(mLhs.Contains(6));
			mLhs.Add(6);
			Assert.IsTrue(mLhs.Contains(6));

			Assert.AreEqual(7, mLhs.Count);
		}

		[Test]
		public void TestAddExisting()
		{
			Assert.IsTrue(mLhs.Contains(0));
			// Adding a duplicate leaves the count at 6.
			mLhs.Add(0);
			Assert.IsTrue(mLhs.Contains(0));

			Assert.AreEqual(6, mLhs.Count);
		}

		[Test]
		public void TestRemoveExisting()
		{
			Assert.IsTrue(mLhs.Contains(5));
			mLhs.Remove(5);
			Assert.IsFalse(mLhs.Contains(5));

			Assert.AreEqual(5, mLhs.Count);
		}

		[Test]
		public void TestRemoveMissing()
		{
			Assert.IsFalse(mLhs.Contains(6));
			// Removing an absent item is not an error and changes nothing.
			mLhs.Remove(6);
			Assert.IsFalse(mLhs.Contains(6));

			Assert.AreEqual(6, mLhs.Count);
		}

		#endregion

		#region AddRange tests

		[Test]
		public void TestAddRange()
		{
			mLhs.AddRange(mRhs);

			int[] items = ArrayProducer.ToArray(mLhs);
			// {0..5} plus {0, 3, 6, 9} gives 6 and 9 as the only new items, and they must come
			// after the existing ones.
			Assert.AreEqual(new int[] {0, 1, 2, 3, 4, 5, 6, 9}, items);
		}

		[Test]
		public void TestAddRangeEmpty()
		{
			mLhs.AddRange(mEmptySet);

			int[] items = ArrayProducer.ToArray(mLhs);
			Assert.AreEqual(new int[] {0, 1, 2, 3, 4, 5}, items);
		}

		#endregion

		#region Union tests

		[Test]
		public void TestUnion()
		{
			// Union is expected to give the same result as AddRange.
			mLhs.Union(mRhs);

			int[] items = ArrayProducer.ToArray(mLhs);
			Assert.AreEqual(new int[] {0, 1, 2, 3, 4, 5, 6, 9}, items);
		}

		[Test]
		public void TestUnionEmpty()
		{
			mLhs.Union(mEmptySet);

			int[] items = ArrayProducer.ToArray(mLhs);
			Assert.AreEqual(new int[] {0, 1, 2, 3, 4, 5}, items);
		}

		#endregion

		#region Intersection tests

		[Test]
		public void TestIntersection()
		{
			mLhs.Intersection(mRhs);

			int[] items = ArrayProducer.ToArray(mLhs);
			// Only 0 and 3 appear in both sets.
			Assert.AreEqual(new int[] {0, 3}, items);
		}

		[Test]
		public void TestIntersectionEmpty()
		{
			mLhs.Intersection(mEmptySet);

			int[] items = ArrayProducer.ToArray(mLhs);
			// Intersecting with an empty set empties the receiver.
			Assert.AreEqual(new int[] {}, items);
		}

		#endregion

		#region RemoveRange tests

		[Test]
		public void TestRemoveRange()
		{
			mLhs.RemoveRange(mRhs);

			int[] items = ArrayProducer.ToArray(mLhs);
			// 0 and 3 are removed; 6 and 9 are absent from mLhs and are ignored.
			Assert.AreEqual(new int[] {1, 2, 4, 5}, items);
		}

		[Test]
		public void TestRemoveRangeEmpty()
		{
			mLhs.RemoveRange(mEmptySet);

			int[] items = ArrayProducer.ToArray(mLhs);
			Assert.AreEqual(new int[] {0, 1, 2, 3, 4, 5}, items);
		}

		#endregion
	}

	#endregion

}

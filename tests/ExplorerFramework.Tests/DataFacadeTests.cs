/*
 * Tests how DataFacade flattens a TestTraversal tree into depth-first rows that carry key and
 * parent-key columns. They also cover dropping the traversal root, rebuilding when the traversal
 * is reassigned, and the filter model. Enabling a filter predicate hides the rows it matches, and
 * a filtered parent is kept above a visible child unless IncludeFilteredParents is turned off.
 * SetUp builds a new traversal and facade for every test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NUnit.Framework;

namespace ExplorerFramework.Tests
{
    [TestFixture]
    public class DataFacadeTests
    {
        private TestTraversal mTraversal;
        private DataFacade mFacade;

        [SetUp]
        public void SetUp()
        {
            mTraversal = new TestTraversal();
            mFacade = new DataFacade("Test Data Set", mTraversal, new TestPropertyRegistry());
        }

        private string[] RowNames()
        {
            string[] names = new string[mFacade.Count];
            for (int i = 0; i < mFacade.Count; ++i)
            {
                // Each visible row is a TestNode, so its Name gives a readable list of the rows in
                // facade order.
                names[i] = ((TestNode)mFacade[i]).Name;
            }
            return names;
        }

        private object Column(string field, string rowName)
        {
            // Single requires the name to occur exactly once among the visible rows.
            TraversalNode row = mFacade.FindAll(n => ((TestNode)n).Name == rowName).Single();
            // Find with ignoreCase false needs the exact column name.
            return mFacade.GetItemProperties().Find(field, false).GetValue(row);
        }

        [Test]
        public void TraversalBecomesRowsWithParentKeys()
        {
            CollectionAssert.AreEqual(new[] { "Scene", "Box01", "v1", "e1", "Sphere01", "v2" }, RowNames());
            // Keys match row positions: Scene 0, Box01 1, v1 2, e1 3, Sphere01 4. So Sphere01's
            // key and v2's parent are both 4, and Box01's parent is 0, the Scene row.
            Assert.AreEqual(4, Column(mFacade.KeyFieldName, "Sphere01"));
            Assert.AreEqual(4, Column(mFacade.ParentFieldName, "v2"));
            Assert.AreEqual(0, Column(mFacade.ParentFieldName, "Box01"));
            Assert.AreEqual("v2", Column("Name", "v2"));

            mFacade.IncludeTraversalRoot = false;
            CollectionAssert.AreEqual(new[] { "Box01", "v1", "e1", "Sphere01", "v2" }, RowNames());
            // Without the root row every index shifts down by one. Box01 now has no parent row
            // (-1), and v2's parent Sphere01 is row 3.
            Assert.AreEqual(-1, Column(mFacade.ParentFieldName, "Box01"));
            Assert.AreEqual(3, Column(mFacade.ParentFieldName, "v2"));
        }

        [Test]
        public void ReassigningTheSameTraversalRebuilds()
        {
            int resets = 0;
            ((IBindingList)mFacade).ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.Reset) ++resets; };
            mTraversal.Objects.Add(new[] { "Cyl01", "e:e2" });

            // Assigning the same traversal still raises exactly one Reset and picks up the added
            // Cyl01 with its edge e2.
            mFacade.Traversal = mFacade.Traversal;

            Assert.AreEqual(1, resets);
            CollectionAssert.AreEqual(new[] { "Scene", "Box01", "v1", "e1", "Sphere01", "v2", "Cyl01", "e2" }, RowNames());
        }

        [Test]
        public void EnabledFiltersHideRowsDisabledOnesShowThem()
        {
            FilterModel model = mFacade.FilterModel;
            model.AddFilter(TestNode.IsVertex);
            // Adding a filter does not activate it; the rows stay unchanged until the filter is
            // enabled.
            CollectionAssert.AreEqual(new[] { "Scene", "Box01", "v1", "e1", "Sphere01", "v2" }, RowNames());

            model.EnableFilter(TestNode.IsVertex);
            Assert.IsTrue(model.IsFilterEnabled(TestNode.IsVertex));
            CollectionAssert.AreEqual(new[] { "Scene", "Box01", "e1", "Sphere01" }, RowNames());

            model.InvertFilterList(new Predicate<TraversalNode>[] { TestNode.IsVertex, TestNode.IsEdge });
            // Inverting flips each listed filter: IsVertex turns off and IsEdge turns on, so v1
            // and v2 come back and e1 disappears.
            CollectionAssert.AreEqual(new[] { "Scene", "Box01", "v1", "Sphere01", "v2" }, RowNames());

            model.DisableFilterList(new Predicate<TraversalNode>[] { TestNode.IsVertex, TestNode.IsEdge });
            CollectionAssert.AreEqual(new[] { "Scene", "Box01", "v1", "e1", "Sphere01", "v2" }, RowNames());
        }

        [Test]
        public void FilterItemChangesReachTheModelListeners()
        {
            PredicateFilterItem item = new PredicateFilterItem(TestNode.IsEdge);
            mFacade.FilterModel.AddFilter(item);
            List<bool> edgeChanges = new List<bool>();
            mFacade.FilterModel.FilterChanged += (s, e) => edgeChanges.Add(e.IsFilterChanged(TestNode.IsEdge));

            // Enabling the item raises one FilterChanged event that reports the IsEdge predicate
            // changed, and e1 is hidden.
            item.Enabled = true;

            CollectionAssert.AreEqual(new[] { true }, edgeChanges);
            Assert.IsTrue(mFacade.FilterModel.IsFilterEnabled(TestNode.IsEdge));
            CollectionAssert.AreEqual(new[] { "Scene", "Box01", "v1", "Sphere01", "v2" }, RowNames());
        }

        [Test]
        public void AndOrPredicatesCombineFilters()
        {
            Predicate<TraversalNode> isV2 = n => ((TestNode)n).Name == "v2";
            // The rows match the conjunction of IsVertex and isV2, so only v2 is hidden.
            mFacade.FilterModel.EnableFilter(AndPredicate.Create(AndPredicate.Create(null, TestNode.IsVertex), isV2));
            CollectionAssert.AreEqual(new[] { "Scene", "Box01", "v1", "e1", "Sphere01" }, RowNames());

            mFacade.FilterModel.EnableFilter(OrPredicate.Create(OrPredicate.Create(null, TestNode.IsVertex), TestNode.IsEdge));
            // With the Or filter also enabled, every vertex and edge row is hidden. Create returns
            // null when both operands are null.
            CollectionAssert.AreEqual(new[] { "Scene", "Box01", "Sphere01" }, RowNames());
            Assert.IsNull(OrPredicate.Create(null, null));
        }

        [Test]
        public void FilteredParentsAreKeptOnlyWhenAsked()
        {
            mFacade.FilterModel.EnableFilterList(new Predicate<TraversalNode>[] { TestNode.IsObject, TestNode.IsVertex });
            // Box01 and Sphere01 both match IsObject. Box01 stays because its child e1 passes,
            // while Sphere01's only child v2 is a vertex, so Sphere01 goes.
            CollectionAssert.AreEqual(new[] { "Scene", "Box01", "e1" }, RowNames());

            mFacade.IncludeFilteredParents = false;
            CollectionAssert.AreEqual(new[] { "Scene", "e1" }, RowNames());
            TraversalNode box = mTraversal.CurrentRootNode.Children.First();
            Assert.IsFalse(box.PassedFilter);
            // A node outside the list has PassedFilter false and CachedListIndex -1.
            Assert.AreEqual(-1, box.CachedListIndex);
        }
    }
}

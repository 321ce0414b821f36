// Each binding's traversal gives the rows expected for the small scene under each policy, and a scene change
// refreshes a facade through the binding's notification listener.
using MaxBooleanBindings;
using MaxCreaseBindings;
using MaxMaterialBindings;
using NUnit.Framework;
using SceneExplorer;

namespace SceneBindings.Tests
{
    [TestFixture]
    public class TraversalTests : BindingTestBase
    {
        /// <summary>
        /// Sorting by object puts each object above its creases. Sorting by crease inverts this, so
        /// Teapot01 appears under both Rim and Tip. Hiding vertex creases drops Corners and Tip,
        /// and with them Box01, which has no crease left. Turning objects off lists the creases
        /// flat.
        /// </summary>
        [TestCase(SceneCreaseSortStrategy.SortByObject, true, true, true, "Box01,-Corners,Teapot01,-Rim,-Tip")]
        [TestCase(SceneCreaseSortStrategy.SortByCrease, true, true, true, "Corners,-Box01,Rim,-Teapot01,Tip,-Teapot01")]
        [TestCase(SceneCreaseSortStrategy.SortByCrease, false, true, true, "Corners,Rim,Tip")]
        [TestCase(SceneCreaseSortStrategy.SortByObject, true, false, true, "Teapot01,-Rim")]
        [TestCase(SceneCreaseSortStrategy.SortByObject, false, true, false, "Corners,Tip")]
        public void CreaseRows(SceneCreaseSortStrategy sort, bool objects, bool vertex, bool edge, string expected)
        {
            var traversal = new SceneCreaseTraversal();
            // The sort and object display are set on SceneTraversalPolicy, while the crease kinds
            // are set on TraversalPolicy.
            traversal.SceneTraversalPolicy.SortStrategy = sort;
            traversal.SceneTraversalPolicy.DisplayObjects = objects;
            traversal.TraversalPolicy.TraversalDisplayVertexCreases = vertex;
            traversal.TraversalPolicy.TraversalDisplayEdgeCreases = edge;
            Assert.AreEqual(expected, Rows(Facade(traversal, SceneCreasePropertyRegistry.GetInstance())));
        }

        /// <summary>
        /// Name sorting puts BoolA before BoolB, while None keeps the SceneText order, BoolB first.
        /// Turning objects off leaves only the operands, sorted by name.
        /// </summary>
        [TestCase(SceneBooleanSortStrategy.Name, true, "BoolA,-Cyl01,-Tube01,BoolB,-Torus01")]
        [TestCase(SceneBooleanSortStrategy.None, true, "BoolB,-Torus01,BoolA,-Cyl01,-Tube01")]
        [TestCase(SceneBooleanSortStrategy.Name, false, "Cyl01,Torus01,Tube01")]
        public void BooleanRows(SceneBooleanSortStrategy sort, bool objects, string expected)
        {
            var traversal = new SceneBooleanTraversal();
            traversal.SceneTraversalPolicy.SortStrategy = sort;
            traversal.SceneTraversalPolicy.DisplayObjects = objects;
            Assert.AreEqual(expected, Rows(Facade(traversal, SceneBooleanPropertyRegistry.GetInstance())));
        }

        /// <summary>
        /// ByMaterial keeps the SceneText order (Red, then Multi) and lists a material's objects
        /// after its maps. ByMaterialName puts Multi first. With empty maps shown, the empty Bump
        /// slot under Sub2 is added. ByObject repeats Red's subtree under each object that uses it.
        /// </summary>
        [TestCase(SceneMaterialSortStrategy.ByMaterial, true, false, "Red,-Checker1,-Sphere01,-Teapot01,Multi,-Sub1,--Bmp1,-Sub2,--Bmp2,-Box01")]
        [TestCase(SceneMaterialSortStrategy.ByMaterialName, false, false, "Multi,-Sub1,--Bmp1,-Sub2,--Bmp2,Red,-Checker1")]
        [TestCase(SceneMaterialSortStrategy.ByMaterialName, false, true, "Multi,-Sub1,--Bmp1,-Sub2,--Bmp2,--Bump,Red,-Checker1")]
        [TestCase(SceneMaterialSortStrategy.ByObject, true, false, "Box01,-Multi,--Sub1,---Bmp1,--Sub2,---Bmp2,Sphere01,-Red,--Checker1,Teapot01,-Red,--Checker1")]
        [TestCase(SceneMaterialSortStrategy.ByObject, false, false, "Multi,-Sub1,--Bmp1,-Sub2,--Bmp2,Red,-Checker1")]
        public void MaterialRows(SceneMaterialSortStrategy sort, bool objects, bool emptyMaps, string expected)
        {
            var traversal = new SceneMaterialTraversal();
            traversal.SceneTraversalPolicy.SortStrategy = sort;
            traversal.SceneTraversalPolicy.DisplayObjects = objects;
            // TraversalEmptyMaps controls whether empty map slots, such as Sub2's Bump, get rows.
            traversal.TraversalPolicy.TraversalEmptyMaps = emptyMaps;
            Assert.AreEqual(expected, Rows(Facade(traversal, SceneMaterialPropertyRegistry.GetInstance())));
        }

        /// <summary>
        /// In the hierarchy view, Teapot01 appears under its parent Box01. Viewing by layer lists
        /// layer rows 0 and Props with their nodes flat beneath them, and BoolB sits in Props.
        /// Operand objects get no rows in either view.
        /// </summary>
        [TestCase(false, "Box01,-Teapot01,Sphere01,BoolB,BoolA")]
        [TestCase(true, "0,-Box01,-Sphere01,-BoolA,-Teapot01,Props,-BoolB")]
        public void SceneExplorerRows(bool byLayer, string expected)
        {
            var traversal = new SceneExplorerTraversal();
            traversal.SceneTraversalPolicy.ViewByLayer = byLayer;
            Assert.AreEqual(expected, Rows(Facade(traversal, SceneExplorerPropertyRegistry.GetInstance())));
        }

        [Test]
        public void ListenerRefreshesFacadeOnSceneChange()
        {
            var facade = Facade(new SceneCreaseTraversal(), SceneCreasePropertyRegistry.GetInstance());
            // The listener refreshes the facade only while it is alive; the using block ends it.
            using (var listener = new SceneCreaseNotificationListener())
            {
                listener.SetTargetDataFacade(facade);
                // Adding a crease to the scene must show up in the facade's rows without the test
                // rebuilding them.
                Scene.FindNode("Box01").AddCrease("Rim2", HostScene.CreaseKind.Edge, 0.3f);
                StringAssert.Contains("Rim2", Rows(facade));
            }
            // After Dispose, a change to the scene no longer reaches the facade, so its rows stay
            // as they were.
            Scene.FindNode("Box01").AddCrease("Late", HostScene.CreaseKind.Edge, 0.3f);
            StringAssert.DoesNotContain("Late", Rows(facade));
        }

        [Test]
        public void ColumnsReadAndWriteTheScene()
        {
            var facade = Facade(new SceneBooleanTraversal(), SceneBooleanPropertyRegistry.GetInstance());
            var row = Select(facade, "Tube01").GetSelectedNodes(false, false, false)[0];
            var columns = facade.GetItemProperties();
            // The OSDIterations column reads the osd=2 option given to Tube01 in SceneText.
            Assert.AreEqual(2, columns.Find("OSDIterations", false).GetValue(row));
            columns.Find("OperationType", false).SetValue(row, "Intersection");
            // Writing the column as a string changes the scene operand. Operands[1] of BoolA is
            // Tube01.
            Assert.AreEqual(HostScene.BooleanOperationType.Intersection, Scene.FindNode("BoolA").Operands[1].OperationType);
            // The Solo column gives null on a boolean row, which has no operand value.
            Assert.IsNull(columns.Find("Solo", false).GetValue(Select(facade, "BoolA").GetSelectedNodes(false, false, false)[0]));
        }
    }
}

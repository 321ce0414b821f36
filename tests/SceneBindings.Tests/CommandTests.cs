// Each scene-editing command changes the scene as its name says, and refuses what its IsValid refuses.
using System.IO;
using System.Linq;
using HostScene;
using NUnit.Framework;
using Boolean = MaxBooleanBindings;
using Crease = MaxCreaseBindings;
using Material = MaxMaterialBindings;
using Explorer = SceneExplorer;

namespace SceneBindings.Tests
{
    /// <summary>
    /// Covers the boolean commands: dropping objects or operands into a boolean, removing operands,
    /// and selecting in the scene.
    /// </summary>
    [TestFixture]
    public class BooleanCommandTests : BindingTestBase
    {
        private ExplorerFramework.DataFacade Booleans()
        {
            return Facade(new Boolean.SceneBooleanTraversal(), Boolean.SceneBooleanPropertyRegistry.GetInstance());
        }

        private ExplorerFramework.NodeCommand Drop(string target, ExplorerFramework.Explorer source)
        {
            // Builds the drag-and-drop form of the command. Explorer holds the dragged rows, and
            // Node is the row they are dropped on, taken from a fresh boolean facade.
            var command = Boolean.InsertOperandsCommand.Create();
            command.Explorer = source;
            command.Node = Select(Booleans(), target).GetSelectedNodes(false, false, false)[0];
            return command;
        }

        [Test]
        public void InsertOperandsTakesDraggedObjectsOrOperandsIntoTheBooleanDroppedOn()
        {
            var scene = Facade(new Explorer.SceneExplorerTraversal(), Explorer.SceneExplorerPropertyRegistry.GetInstance());
            // Dropping the scene object Sphere01 onto the operand row Tube01 inserts it just
            // before Tube01 in BoolA.
            var drop = Drop("Tube01", Select(scene, "Sphere01"));
            Assert.IsTrue(drop.IsValid());
            drop.Execute();
            Assert.AreEqual("Cyl01,Sphere01,Tube01", string.Join(",", Scene.FindNode("BoolA").Operands));
            // The dropped object is no longer a standalone node in the scene once it has become an
            // operand.
            Assert.IsNull(Scene.FindNode("Sphere01"));

            // Moving the existing operand Cyl01 onto Tube01 places it directly before Tube01.
            // Starting from Cyl01,Sphere01,Tube01, the result is Sphere01,Cyl01,Tube01.
            Drop("Tube01", Select(Booleans(), "Cyl01")).Execute();
            Assert.AreEqual("Sphere01,Cyl01,Tube01", string.Join(",", Scene.FindNode("BoolA").Operands));

            // Dropping onto the boolean row itself, not onto an operand row, appends the operand
            // after BoolB's existing operand Torus01.
            drop = Drop("BoolB", Select(Booleans(), "Cyl01"));
            drop.Execute();
            Assert.AreEqual("Torus01,Cyl01", string.Join(",", Scene.FindNode("BoolB").Operands));
        }

        [Test]
        public void InsertOperandsRefusesDropsItCannotTake()
        {
            var scene = Facade(new Explorer.SceneExplorerTraversal(), Explorer.SceneExplorerPropertyRegistry.GetInstance());
            Assert.IsFalse(Drop("BoolA", Select(scene, "BoolA")).IsValid(), "into itself");
            Assert.IsFalse(Drop("BoolA", Select(scene)).IsValid(), "nothing dragged");
            // An operand cannot be dropped onto its own row.
            Assert.IsFalse(Drop("Tube01", Select(Booleans(), "Tube01")).IsValid(), "before itself");
            var crease = Facade(new Crease.SceneCreaseTraversal(), Crease.SceneCreasePropertyRegistry.GetInstance());
            var notBoolean = Boolean.InsertOperandsCommand.Create();
            notBoolean.Explorer = Select(scene, "Sphere01");
            // The target row comes from the crease view, so it is an object row and not a boolean.
            notBoolean.Node = Select(crease, "Box01").GetSelectedNodes(false, false, false)[0];
            Assert.IsFalse(notBoolean.IsValid(), "onto an object that is no boolean");
        }

        [Test]
        public void RemoveOperandsPutsTheirObjectsBackInTheScene()
        {
            // A boolean row is refused; only operand rows can be removed.
            Assert.IsFalse(Run(Boolean.RemoveOperandsCommand.Create(), Select(Booleans(), "BoolA")));
            Assert.IsTrue(Run(Boolean.RemoveOperandsCommand.Create(), Select(Booleans(), "Cyl01")));
            Assert.AreEqual("Tube01", string.Join(",", Scene.FindNode("BoolA").Operands));
            // The removed operand's object comes back with its original class name.
            Assert.AreEqual("Cylinder", Scene.FindNode("Cyl01").ClassName);
        }

        [Test]
        public void SelectInSceneSelectsTheObjectRows()
        {
            // The command refuses an operand row and accepts a boolean row.
            Assert.IsFalse(Run(Boolean.SelectObjectsInSceneCommand.Create(), Select(Booleans(), "Cyl01")));
            Assert.IsTrue(Run(Boolean.SelectObjectsInSceneCommand.Create(), Select(Booleans(), "BoolB")));
            // Sphere01 was selected in SceneText, so seeing only BoolB here shows that the command
            // replaces the scene selection rather than adding to it.
            Assert.AreEqual("BoolB", string.Join(",", Scene.SelectedNodes));
        }
    }

    /// <summary>
    /// Covers selecting objects by crease, cut, copy and paste of scene nodes, and the requests
    /// passed on to the host.
    /// </summary>
    [TestFixture]
    public class CreaseAndSceneCommandTests : BindingTestBase
    {
        private ExplorerFramework.DataFacade Creases()
        {
            return Facade(new Crease.SceneCreaseTraversal(), Crease.SceneCreasePropertyRegistry.GetInstance());
        }

        private ExplorerFramework.DataFacade Objects()
        {
            return Facade(new Explorer.SceneExplorerTraversal(), Explorer.SceneExplorerPropertyRegistry.GetInstance());
        }

        [Test]
        public void SelectObjectsByCreaseSelectsTheCreasesObjects()
        {
            // In the crease view, an object row is refused and crease rows are accepted.
            Assert.IsFalse(Run(Crease.SelectObjectsByCreaseCommand.Create(), Select(Creases(), "Box01")));
            Assert.IsTrue(Run(Crease.SelectObjectsByCreaseCommand.Create(), Select(Creases(), "Rim", "Tip")));
            // Rim and Tip both belong to Teapot01, and it is selected once.
            Assert.AreEqual("Teapot01", string.Join(",", Scene.SelectedNodes));
        }

        [Test]
        public void CutThenPasteMovesAndCopyThenPasteDuplicates()
        {
            Assert.IsTrue(Run(Explorer.CutNodesCommand.Create(), Select(Objects(), "Teapot01")));
            Assert.IsNull(Scene.FindNode("Teapot01"));
            // Paste runs with no rows selected, and the cut node returns with its creases.
            Assert.IsTrue(Run(Explorer.PasteNodesCommand.Create(), Select(Objects())));
            Assert.AreEqual("Rim,Tip", string.Join(",", Scene.FindNode("Teapot01").Creases));
            Assert.IsTrue(Run(Explorer.CopyNodesCommand.Create(), Select(Objects(), "Sphere01")));
            Assert.IsTrue(Run(Explorer.PasteNodesCommand.Create(), Select(Objects())));
            // A copied node is pasted under a new name (Sphere01 gives Sphere001) and keeps its
            // material.
            Assert.AreEqual("Red", Scene.FindNode("Sphere001").Material.Name);
            // Copy refuses when nothing is selected.
            Assert.IsFalse(Run(Explorer.CopyNodesCommand.Create(), Select(Objects())));
        }

        [Test]
        public void TrackViewAndViewportQueriesGoToTheHost()
        {
            Assert.IsTrue(Run(Explorer.DisplayNodeInTrackViewCommand.Create(), Select(Objects(), "Box01")));
            // The track view request is recorded in the host log with the node's name.
            Assert.AreEqual("Track view: Box01", HostRequests.Log.Last());
            var selected = MaxExplorerBindings.ExplorerUtilities.GetSelectedNodesFromScene();
            // Only Sphere01 starts selected in SceneText, so exactly one node comes back.
            Assert.AreEqual(1, selected.Length);
            Assert.IsTrue(MaxExplorerBindings.ExplorerUtilities.IsNodeSelectedInScene(selected[0]));
        }
    }

    /// <summary>
    /// Covers the material browser commands: assigning, changing map types, cleaning, deleting,
    /// instancing, saving, selecting and host-only actions.
    /// </summary>
    [TestFixture]
    public class MaterialCommandTests : BindingTestBase
    {
        private ExplorerFramework.DataFacade Materials()
        {
            return Facade(new Material.SceneMaterialTraversal(), Material.SceneMaterialPropertyRegistry.GetInstance());
        }

        [Test]
        public void AssignMaterialNeedsOneMaterialAndASceneSelection()
        {
            // Checker1 is a map, not a material, so assigning it is refused.
            Assert.IsFalse(Run(Material.AssignMaterialToViewportSelectionCommand.Create(), Select(Materials(), "Checker1")));
            Assert.IsTrue(Run(Material.AssignMaterialToViewportSelectionCommand.Create(), Select(Materials(), "Multi")));
            // The material goes to the current scene selection, which is Sphere01 from SceneText.
            Assert.AreEqual("Multi", Scene.FindNode("Sphere01").Material.Name);
            Scene.ClearSelection();
            // With an empty scene selection, assigning is refused even for a material.
            Assert.IsFalse(Run(Material.AssignMaterialToViewportSelectionCommand.Create(), Select(Materials(), "Red")));
        }

        [Test]
        public void ChangeMapTypeTakesTheTypePickedInTheHostBrowser()
        {
            // The next host answer acts as the type picked in the host's browser.
            HostRequests.NextAnswer = "Noise";
            Assert.IsTrue(Run(Material.ChangeMaterialMapTypeCommand.Create(), Select(Materials(), "Checker1")));
            Assert.AreEqual("Noise", Scene.FindMaterial("Checker1").Type);
            // The second run has no new answer set. It still counts as run, but the type stays
            // Noise.
            Assert.IsTrue(Run(Material.ChangeMaterialMapTypeCommand.Create(), Select(Materials(), "Checker1")));
            Assert.AreEqual("Noise", Scene.FindMaterial("Checker1").Type, "cancelled");
            // Red is a material and not a map, so changing its map type is refused.
            Assert.IsFalse(Run(Material.ChangeMaterialMapTypeCommand.Create(), Select(Materials(), "Red")));
        }

        [Test]
        public void CleanMultiMaterialsRemovesSubMaterialsNoFaceUses()
        {
            Assert.IsFalse(Run(Material.CleanMultiMaterialsCommand.Create(), Select(Materials(), "Red")));
            Assert.IsTrue(Run(Material.CleanMultiMaterialsCommand.Create(), Select(Materials(), "Multi")));
            // Box01's faces use only id 1, so Sub2 (id 2) is removed and Sub1 remains.
            Assert.AreEqual("Sub1", string.Join(",", Scene.FindMaterial("Multi").Children));
        }

        [Test]
        public void DeleteRemovesSubItemsButNotTopMaterials()
        {
            Assert.IsFalse(Run(Material.DeleteSubMtlBaseCommand.Create(), Select(Materials(), "Red")));
            // A single run deletes a map under a sub-material and a sub-material of Multi.
            Assert.IsTrue(Run(Material.DeleteSubMtlBaseCommand.Create(), Select(Materials(), "Bmp1", "Sub2")));
            Assert.AreEqual("Sub1", string.Join(",", Scene.FindMaterial("Multi").Children));
            // Sub1 lost its only map, Bmp1.
            Assert.IsEmpty(Scene.FindMaterial("Sub1").Children);
        }

        [Test]
        public void InstanceDuplicateMapsSharesTheFirstMap()
        {
            Assert.IsFalse(Run(Material.InstanceDuplicateMapsCommand.Create(), Select(Materials(), "Red")));
            Assert.IsTrue(Run(Material.InstanceDuplicateMapsCommand.Create(), Select(Materials(), "Multi")));
            // Bmp1 and Bmp2 are both Bitmap maps of a.png. AreSame checks that both sub-materials
            // now hold the very same map object.
            Assert.AreSame(Scene.FindMaterial("Sub1").Children[0], Scene.FindMaterial("Sub2").Children[0]);
        }

        [Test]
        public void SaveSceneMaterialsWritesRecordsThatReadBack()
        {
            string path = Path.GetTempFileName();
            // The host answer acts as the file path chosen in the save dialog.
            HostRequests.NextAnswer = path;
            Assert.IsTrue(Run(Material.SaveSceneMaterialsCommand.Create(), Select(Materials())));
            var copy = new Scene();
            var errors = new System.Collections.Generic.List<string>();
            SceneFile.Read(copy, new StringReader(File.ReadAllText(path)), path, errors);
            File.Delete(path);
            Assert.IsEmpty(errors);
            // Tree lists the material depth first: each sub-material is followed by its maps.
            Assert.AreEqual("Multi,Sub1,Bmp1,Sub2,Bmp2", string.Join(",", copy.FindMaterial("Multi").Tree));
            // The map channel set in SceneText survives the write and the read.
            Assert.AreEqual(2, ((Texmap)copy.FindMaterial("Checker1")).MapChannel);
        }

        [Test]
        public void SelectObjectByMaterialSelectsTheObjectsUsingIt()
        {
            // An object row is refused.
            Assert.IsFalse(Run(Material.SelectObjectByMaterialCommand.Create(), Select(Materials(), "Sphere01")));
            Assert.IsTrue(Run(Material.SelectObjectByMaterialCommand.Create(), Select(Materials(), "Checker1")));
            // Checker1 belongs to Red, and Red is assigned to Sphere01 and Teapot01, so both are
            // selected.
            Assert.AreEqual("Sphere01,Teapot01", string.Join(",", Scene.SelectedNodes));
        }

        [Test]
        public void HostOnlyCommandsAskTheHost()
        {
            Assert.IsTrue(Run(Material.RenderTextureMapCommand.Create(), Select(Materials(), "Bmp1")));
            Assert.IsTrue(Run(Material.ShowBitmapPathEditorCommand.Create(), Select(Materials())));
            Assert.IsTrue(Run(Material.ShowBitmapProxiesSetupCommand.Create(), Select(Materials())));
            // Each host-only command adds one log entry, and LoadScene cleared the log, so three
            // runs give three entries.
            Assert.AreEqual(3, HostRequests.Log.Count);
            // Rendering a texture map is refused when two maps are selected.
            Assert.IsFalse(Run(Material.RenderTextureMapCommand.Create(), Select(Materials(), "Bmp1", "Bmp2")));
        }
    }
}

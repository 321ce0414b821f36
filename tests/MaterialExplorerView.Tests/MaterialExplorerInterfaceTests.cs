/*
 * Drives the Material Explorer the way the host does, by passing action ids and FPValue arguments
 * to FPMaterialExplorerManager.Invoke, over a scene read from SceneText. The open dialog is found
 * through Application.OpenForms. The tests cover show, is-open and close, saving and loading the
 * layout through a file path and through scene-file streams, and the false or IOResult.ERROR
 * answers for bad arguments. TearDown closes the explorer and deletes the temporary file after
 * every test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Max;
using ExplorerFramework;
using HostScene;
using MaxCustomControls;
using MaterialExplorerView;
using MaxCustomControls.MaterialExplorerControls;
using NUnit.Framework;

namespace MaterialExplorerView.Tests
{
	/// <summary>The Material Explorer as the host reaches it: FPMaterialExplorerManager.Invoke on a small scene.</summary>
	[TestFixture]
	public class MaterialExplorerInterfaceTests
	{
		/// <summary>
		/// Box01 uses Wood, which has the texture map WoodGrain. Sphere01 uses the multi-material
		/// Walls, whose sub-material Brick (id 2) has an empty Bump slot.
		/// </summary>
		private const string SceneText = @"
node Box01 Box
node Sphere01 Sphere
material Wood Standard
texmap Wood WoodGrain Bitmap
material Walls Multi/Sub-Object
submtl Walls Brick Standard id=2
emptyslot Brick Bump
assign Box01 Wood
assign Sphere01 Walls
";

		private FPMaterialExplorerManager mInterface;
		private string mPath;

		[SetUp]
		public void SetUp()
		{
			List<string> errors = new List<string>();
			Scene.Current = new Scene();
			SceneFile.Read(Scene.Current, new StringReader(SceneText), "test", errors);
			Assert.IsEmpty(errors);
			mInterface = new FPMaterialExplorerManager();
			// GetTempFileName creates an empty file whose path serves the path-based save and load
			// tests.
			mPath = Path.GetTempFileName();
		}

		[TearDown]
		public void TearDown()
		{
			Invoke(ACTIONS.CLOSE_MATERIALEXPLORER);
			File.Delete(mPath);
		}

		private FPValue Invoke(ACTIONS id, params FPValue[] args)
		{
			return mInterface.Invoke(id, new LongPtr(args), new LongPtr());
		}

		private static MaterialExplorerDialog OpenDialog()
		{
			// Returns null once no explorer dialog is open, and throws if more than one is open.
			return Application.OpenForms.OfType<MaterialExplorerDialog>().SingleOrDefault();
		}

		private static List<string> RowNames(DataFacade facade)
		{
			var name = facade.GetItemProperties()["Name"];
			// Reads every visible row's Name column, in facade order.
			return Enumerable.Range(0, facade.Count).Select(i => (string)name.GetValue(facade[i])).ToList();
		}

		[Test]
		public void ShowListsTheSceneMaterialsSaveAndLoadRoundTripTheLayoutAndCloseClosesIt()
		{
			Assert.IsTrue(Invoke(ACTIONS.SHOW_MATERIALEXPLORER).b);
			MaterialExplorerDialog dialog = OpenDialog();
			Assert.IsNotNull(dialog);
			// The scene panel starts with its SubMaterialsAndMaps filter on: topmost materials and their objects only.
			CollectionAssert.AreEquivalent(new[] { "Wood", "Box01", "Walls", "Sphere01" }, RowNames(dialog.ExplorerControl.DataFacade));
			Assert.IsTrue(Invoke(ACTIONS.IS_MATERIALEXPLORER_OPEN).b);

			// Saving records ShowHierarchy as true. Loading after it was turned off sets it back,
			// which proves the file carries that setting.
			Assert.IsTrue(Invoke(ACTIONS.SAVE_MATERIALEXPLORER, FPValue.Create(mPath)).b);
			dialog.ExplorerControl.ShowHierarchy = false;
			Assert.IsTrue(Invoke(ACTIONS.LOAD_MATERIALEXPLORER, FPValue.Create(mPath)).b);
			Assert.IsTrue(dialog.ExplorerControl.ShowHierarchy);

			Assert.IsTrue(Invoke(ACTIONS.CLOSE_MATERIALEXPLORER).b);
			Assert.IsFalse(Invoke(ACTIONS.IS_MATERIALEXPLORER_OPEN).b);
			Assert.IsNull(OpenDialog());
		}

		private static TraversalNode Row(ExplorerControl explorer, string name)
		{
			DataFacade facade = explorer.DataFacade;
			return Enumerable.Range(0, facade.Count).Select(i => facade[i]).First(n => (string)facade.GetItemProperties()["Name"].GetValue(n) == name);
		}

		[Test]
		public void TheMenuCommandsActOnTheSceneAndTheLowerPanelListsTheSelectedMaterial()
		{
			Invoke(ACTIONS.SHOW_MATERIALEXPLORER);
			MaterialExplorerDialog dialog = OpenDialog();
			// The lower panel is the SelectedMaterialExplorerControl in the second pane of the
			// dialog's only SplitContainer. It stays empty until a material is selected above.
			SelectedMaterialExplorerControl lower = dialog.Controls.OfType<SplitContainer>().Single().Panel2.Controls.OfType<SelectedMaterialExplorerControl>().Single();
			CollectionAssert.IsEmpty(RowNames(lower.DataFacade));

			dialog.ExplorerControl.SetSelectedNodes(new[] { Row(dialog.ExplorerControl, "Walls") });
			// Selecting Walls lists the material and its sub-material Brick.
			CollectionAssert.AreEqual(new[] { "Walls", "Brick" }, RowNames(lower.DataFacade));

			// Only the first drop-down level under each top menu is searched, matching by Text.
			dialog.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>())
				.Single(item => item.Text == "Select Objects by Material").PerformClick();
			// Sphere01 is the only object assigned Walls.
			CollectionAssert.AreEqual(new[] { "Sphere01" }, Scene.Current.SelectedNodes.Select(n => n.Name));
		}

		[Test]
		public void DisplayingEmptyMapsKeepsTheHiddenSubMaterialsHidden()
		{
			Invoke(ACTIONS.SHOW_MATERIALEXPLORER);
			MaterialExplorerDialog dialog = OpenDialog();
			ToolStripItem displayEmptyMaps = dialog.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>())
				.Single(item => item.Text == "Display Empty Maps");
			displayEmptyMaps.PerformClick();
			// Even with empty maps displayed, Brick's empty Bump slot does not appear, because the
			// SubMaterialsAndMaps filter still hides everything below the top materials.
			CollectionAssert.AreEquivalent(new[] { "Wood", "Box01", "Walls", "Sphere01" }, RowNames(dialog.ExplorerControl.DataFacade));
			displayEmptyMaps.PerformClick(); // the manager keeps the layout for the next test's dialog
		}

		[Test]
		public void TheLayoutTravelsWithTheSceneFile()
		{
			Invoke(ACTIONS.SHOW_MATERIALEXPLORER);
			MemoryStream sceneFile = new MemoryStream();
			// The .i field holds the IOResult. The stream stands in for the scene file the layout
			// is written into.
			Assert.AreEqual(IOResult.OK, (IOResult)Invoke(ACTIONS.SAVE_MATERIALEXPLORER_TO_FILE, FPValue.Create(new ISave(sceneFile))).i);
			OpenDialog().ExplorerControl.ShowHierarchy = false;

			// The stream is rewound so loading reads the layout from its start.
			sceneFile.Position = 0;
			Assert.AreEqual(IOResult.OK, (IOResult)Invoke(ACTIONS.LOAD_MATERIALEXPLORER_FROM_FILE, FPValue.Create(new ILoad(sceneFile))).i);
			Assert.IsTrue(OpenDialog().ExplorerControl.ShowHierarchy);
		}

		[Test]
		public void AnEmptyPathAnswersFalseWithoutReachingTheManager()
		{
			// The manager would throw on an empty file name; Invoke answers false before reaching it.
			foreach (ACTIONS id in new[] { ACTIONS.SAVE_MATERIALEXPLORER, ACTIONS.LOAD_MATERIALEXPLORER })
			{
				Assert.IsFalse(Invoke(id, FPValue.Create("")).b, id.ToString());
				// A null string is refused in the same way as an empty one.
				Assert.IsFalse(Invoke(id, FPValue.Create((string)null)).b, id.ToString());
			}
		}

		[Test]
		public void AWrongArgumentTypeAnswersIOResultError()
		{
			// Giving save a loader and giving load a path string are both the wrong argument
			// types. Both answer IOResult.ERROR, typed as IOResult.
			FPValue save = Invoke(ACTIONS.SAVE_MATERIALEXPLORER_TO_FILE, FPValue.Create(new ILoad(new MemoryStream())));
			FPValue load = Invoke(ACTIONS.LOAD_MATERIALEXPLORER_FROM_FILE, FPValue.Create(mPath));

			Assert.AreEqual(FPValueType.IOResult, save.type);
			Assert.AreEqual(IOResult.ERROR, (IOResult)save.i);
			Assert.AreEqual(IOResult.ERROR, (IOResult)load.i);
		}
	}
}

// The Crease Explorer job through its dialog over a small scene: the creases listed as rows under the chosen sort, a
// value edited in a cell reaching the scene; then the display toggles and crease-kind filters the rows rest on, and
// their survival through the saved layout.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using HostScene;
using MaxCustomControls;
using MaxCustomControls.CreaseExplorerControls;
using NUnit.Framework;

namespace CreaseExplorer.Tests
{
	/// <summary>
	/// WinForms controls need a single-threaded apartment, so every test runs on an STA thread.
	/// </summary>
	[TestFixture]
	[Apartment(ApartmentState.STA)]
	public class CreaseExplorerDialogTests
	{
		/// <summary>
		/// Two objects with three creases between them: Box01 holds the vertex crease Corners and
		/// the edge crease Top, and Teapot01 holds the edge crease Rim.
		/// </summary>
		private const string SceneText = @"
node Box01 Box
node Teapot01 Teapot
crease Box01 Corners vertex value=1
crease Box01 Top edge value=0.5
crease Teapot01 Rim edge value=0.8
";
		/// <summary>The name of the explorer's state inside the dialog's layout.</summary>
		private const string ExplorerStateName = "SceneCreaseExplorer";
		/// <summary>
		/// The default listing puts each crease at the top level, sorted by name, with the object
		/// that owns it as a child row. So the pair "Corners,-Box01" is the crease Corners with
		/// Box01 one level below it.
		/// </summary>
		private const string AllRows = "Corners,-Box01,Rim,-Teapot01,Top,-Box01";

		/// <summary>
		/// SetUp reads a fresh scene and makes it Scene.Current before opening the dialog, so no
		/// edit or toggle carries over to the next test.
		/// </summary>
		private Scene mScene;
		private CreaseExplorerDialog mDialog;

		[SetUp]
		public void OpenOnASmallScene()
		{
			List<string> errors = new List<string>();
			mScene = new Scene();
			SceneFile.Read(mScene, new StringReader(SceneText), "test", errors);
			Assert.IsEmpty(errors);
			Scene.Current = mScene;
			mDialog = Open();
		}

		[TearDown]
		public void CloseDialog()
		{
			mDialog.Close();
			mDialog.Dispose();
		}

		/// <summary>
		/// DoEvents runs the window messages that are still queued before any test reads the tree.
		/// </summary>
		private static CreaseExplorerDialog Open()
		{
			CreaseExplorerDialog dialog = new CreaseExplorerDialog();
			dialog.ShowModeless();
			Application.DoEvents();
			return dialog;
		}

		private static IEnumerable<Control> Controls(Control parent)
		{
			// A recursive depth-first walk that yields each control before its own children, so
			// nested panels and toolbars are reached too.
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
		}

		private static TreeList TreeList(Form dialog)
		{
			// Single throws unless the dialog holds exactly one TreeList.
			return Controls(dialog).OfType<TreeList>().Single();
		}

		/// <summary>Every row's Name, one '-' per level below the top.</summary>
		private static string Rows(Form dialog)
		{
			return string.Join(",", TreeList(dialog).AllNodes().Select(n => new string('-', n.Level) + n.GetValue("Name")));
		}

		/// <summary>
		/// Searches the main menu and every nested drop-down by control Name. Single fails on a
		/// missing or repeated name.
		/// </summary>
		private static ToolStripMenuItem Item(Form dialog, string name)
		{
			return MenuItems(dialog.MainMenuStrip.Items).Single(i => i.Name == name);
		}

		private static IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items)
		{
			return items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(MenuItems(i.DropDownItems)));
		}

		private void Click(string name)
		{
			Item(mDialog, name).PerformClick();
		}

		[Test]
		public void ListsTheCreasesUnderTheChosenSortAndWritesAnEditedValueToTheScene()
		{
			Assert.AreEqual(AllRows, Rows(mDialog));
			// Sorting by object turns the tree around: the objects become the top rows and their
			// creases become children, each group ordered by name.
			Click("mSceneCreaseSortByObjectMenuItem");
			Assert.AreEqual("Box01,-Corners,-Top,Teapot01,-Rim", Rows(mDialog));

			TreeList treeList = TreeList(mDialog);
			TreeListColumn value = treeList.Columns["CreaseValue"];
			value.Visible = true;
			treeList.FocusedColumn = value;
			treeList.FocusedNode = treeList.AllNodes().Single(n => (string)n.GetValue("Name") == "Rim");
			// ShowEditor opens an editor on the focused node and column. CloseEditor commits the
			// typed text, and the scene then holds 0.3f on Rim, which is Teapot01's only crease.
			treeList.ShowEditor();
			treeList.ActiveEditor.EditValue = "0.3";
			treeList.CloseEditor();

			Assert.AreEqual(0.3f, mScene.FindNode("Teapot01").Creases[0].Value);
		}

		[Test]
		public void DisplayObjectsHidesTheObjectRowsUntilClickedAgain()
		{
			ToolStripMenuItem item = Item(mDialog, "mSceneCreaseDisplayObjectsMenuItem");
			Assert.IsTrue(item.Checked);
			item.PerformClick();
			// With object rows hidden, the listing is flat: only the three crease names remain, in
			// name order.
			Assert.AreEqual("Corners,Rim,Top", Rows(mDialog));
			Assert.IsFalse(item.Checked);
			item.PerformClick();
			Assert.AreEqual(AllRows, Rows(mDialog));
			Assert.IsTrue(item.Checked);
		}

		/// <summary>
		/// Hiding vertex creases removes Corners together with its Box01 child row. Hiding edge
		/// creases removes Rim and Top, leaving only Corners.
		/// </summary>
		[TestCase("mSceneCreaseDisplayVertexCreasesMenuItem", "Rim,-Teapot01,Top,-Box01")]
		[TestCase("mSceneCreaseDisplayEdgeCreasesMenuItem", "Corners,-Box01")]
		public void ACreaseKindItemHidesThatKindUntilClickedAgain(string name, string rows)
		{
			ToolStripMenuItem item = Item(mDialog, name);
			Assert.IsTrue(item.Checked);
			item.PerformClick();
			Assert.AreEqual(rows, Rows(mDialog));
			Assert.IsFalse(item.Checked);
			item.PerformClick();
			Assert.AreEqual(AllRows, Rows(mDialog));
		}

		[Test]
		public void TheFilterToolbarButtonAndTheMenuItemShareTheCreaseKindFilter()
		{
			ToolStripMenuItem item = Item(mDialog, "mSceneCreaseDisplayEdgeCreasesMenuItem");
			// The toolbar button is found by matching the menu item's Text. Clicking it clears
			// both checks, so the button and the menu item read one shared filter state.
			ToolStripButton button = Controls(mDialog).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripButton>())
				.Single(b => b.Text == item.Text);
			Assert.IsTrue(button.Checked);
			button.PerformClick();
			Assert.AreEqual("Corners,-Box01", Rows(mDialog));
			Assert.IsFalse(button.Checked);
			Assert.IsFalse(item.Checked);
		}

		[Test]
		public void TheSavedLayoutKeepsTheSortTheToggleAndTheFilters()
		{
			Click("mSceneCreaseSortByObjectMenuItem");
			Click("mSceneCreaseDisplayObjectsMenuItem");
			Click("mSceneCreaseDisplayEdgeCreasesMenuItem");
			// After the three clicks the tree is sorted by object, object rows are hidden, and
			// edge creases are hidden, so Corners is the only row left.
			Assert.AreEqual("Corners", Rows(mDialog));
			ICustomizationState saved = mDialog.SaveState();

			// The layout as a file holds it: each state's properties, read back into the default layout.
			DefaultCreaseExplorerCustomizationState state = new DefaultCreaseExplorerCustomizationState();
			// The root properties and the explorer child's properties go through separate
			// dictionaries and are loaded into a default layout that already has a child under
			// ExplorerStateName.
			Assert.IsTrue(state.LoadProperties(saved.SaveProperties()));
			ICustomizationState explorerState = state.GetChildByName(ExplorerStateName);
			Assert.IsTrue(explorerState.LoadProperties(saved.GetChildByName(ExplorerStateName).SaveProperties()));

			using (CreaseExplorerDialog other = Open())
			{
				// A newly opened dialog starts from the defaults, so it shows every row until the
				// state is loaded.
				Assert.AreEqual(AllRows, Rows(other));
				Assert.IsTrue(other.LoadState(state));
				Assert.AreEqual("Corners", Rows(other));
				Assert.IsFalse(Item(other, "mSceneCreaseDisplayEdgeCreasesMenuItem").Checked);
				Item(other, "mSceneCreaseDisplayObjectsMenuItem").PerformClick();
				// Showing objects again proves the sort by object was kept. Teapot01 still appears
				// as an object row, although its only crease, the edge crease Rim, stays filtered
				// out.
				Assert.AreEqual("Box01,-Corners,Teapot01", Rows(other));
				other.Close();
			}
		}
	}
}

/*
 * Tests the boolean explorer on a scene holding two booleans, BoolB with Cyl and Box and BoolA
 * with Tube. The tests drive the dialog and its explorer control through key presses, commands,
 * cell edits, menu items and saved state. Rows are read through the facade's Name property, in the
 * order the explorer shows them. Operands reads the scene itself, so each test compares what the
 * explorer shows with what actually changed in the scene.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ExplorerFramework;
using HostScene;
using MaxBooleanBindings;
using MaxCustomControls;
using MaxCustomControls.BooleanExplorerControls;
using NUnit.Framework;

namespace BooleanExplorer.Tests
{
    /// <summary>
    /// Runs in a single-threaded apartment, which Windows Forms needs for the dialogs and controls
    /// shown here.
    /// </summary>
    [TestFixture]
    [Apartment(ApartmentState.STA)]
    public class BooleanExplorerTests
    {
        /// <summary>
        /// Kept so assertions can look nodes up in the scene after the explorer has changed it.
        /// </summary>
        private Scene mScene;

        /// <summary>Two booleans, the one named last first in the scene.</summary>
        [SetUp]
        public void SmallScene()
        {
            mScene = new Scene();
            Scene.Current = mScene;
            // BoolB is added before BoolA, so scene order (BoolB, Cyl, Box, BoolA, Tube) differs
            // from the default row order checked below. Operands inserted at -1 keep the order
            // they are given, Cyl before Box.
            SceneNode boolB = mScene.AddNode("BoolB", SceneNode.BooleanClassName);
            boolB.InsertOperand(-1, mScene.AddNode("Cyl", "Cylinder"));
            boolB.InsertOperand(-1, mScene.AddNode("Box", "Box"));
            mScene.AddNode("BoolA", SceneNode.BooleanClassName).InsertOperand(-1, mScene.AddNode("Tube", "Tube"));
        }

        /// <summary>
        /// Exposes the dialog's protected OnKeyDown so a test can send a key as if it had been
        /// pressed.
        /// </summary>
        private class Dialog : BooleanExplorerDialog
        {
            public void Press(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        private static DataFacade Facade()
        {
            // The traversal root is left out, so the rows are only the booleans and their
            // operands.
            return new DataFacade("test", new SceneBooleanTraversal(), SceneBooleanPropertyRegistry.GetInstance()) { IncludeTraversalRoot = false };
        }

        private static PropertyDescriptor Name(DataFacade facade)
        {
            return facade.GetItemProperties().Find(NameProperty.GetName(), false);
        }

        private static string Rows(DataFacade facade)
        {
            return string.Join(",", Enumerable.Range(0, facade.Count).Select(i => Name(facade).GetValue(facade[i])));
        }

        private static TraversalNode Row(DataFacade facade, string name)
        {
            return Enumerable.Range(0, facade.Count).Select(i => facade[i]).First(row => (string)Name(facade).GetValue(row) == name);
        }

        private string Operands(string boolean)
        {
            return string.Join(",", mScene.FindNode(boolean).Operands.Select(o => o.Name));
        }

        [Test]
        public void ListsTheOperandsAndDeleteRemovesTheSelectedOneFromTheScene()
        {
            using (var dialog = new Dialog())
            {
                dialog.ShowModeless();
                Application.DoEvents();
                DataFacade facade = dialog.ExplorerControl.DataFacade;
                // By default, BoolA comes before BoolB and each boolean is followed by its
                // operands.
                Assert.AreEqual("BoolA,Tube,BoolB,Cyl,Box", Rows(facade));

                dialog.ExplorerControl.SetSelectedNodes(new[] { Row(facade, "Cyl") });
                // Delete removes Cyl from BoolB's operands. The assertions check that Cyl is still
                // a node of the scene and that the rows are rebuilt without it.
                dialog.Press(Keys.Delete);
                Application.DoEvents();

                Assert.AreEqual("Box", Operands("BoolB"));
                Assert.IsNotNull(mScene.FindNode("Cyl"), "the operand's object is back in the scene");
                Assert.AreEqual("BoolA,Tube,BoolB,Box", Rows(facade));
                Assert.AreEqual(0, dialog.ExplorerControl.GetSelectedNodes(false, false, false).Length, "no other row takes the removed one's selection");
                dialog.Close();
            }
        }

        [Test]
        public void SortStrategyAndDisplayObjectsCommandsChangeTheRows()
        {
            using (var explorer = new SceneBooleanExplorerControl("test", Facade()))
            {
                // Sort strategy None lists the rows in scene order. It starts unchecked because
                // the default sort puts BoolA first.
                var bySceneOrder = ChangeSortStrategyCommand.Create("scene order", SceneBooleanSortStrategy.None);
                var displayObjects = ToggleDisplayObjectsCommand.Create();
                bySceneOrder.Explorer = explorer;
                displayObjects.Explorer = explorer;
                Assert.IsFalse(bySceneOrder.Checked);
                Assert.IsTrue(displayObjects.Checked);

                bySceneOrder.Execute();
                Assert.IsTrue(bySceneOrder.Checked);
                Assert.AreEqual("BoolB,Cyl,Box,BoolA,Tube", Rows(explorer.DataFacade));

                // Turning display objects off leaves only the operand rows, still in scene order,
                // and makes the sort command invalid.
                displayObjects.Execute();
                Assert.IsFalse(displayObjects.Checked);
                Assert.AreEqual("Cyl,Box,Tube", Rows(explorer.DataFacade));
                Assert.IsFalse(bySceneOrder.IsValid(), "a sort needs the objects displayed");
            }
        }

        [Test]
        public void SelectAllBooleansSelectsTheBooleanRowsOnly()
        {
            using (var explorer = new SceneBooleanExplorerControl("test", Facade()))
            {
                var selectAllBooleans = MaxCustomControls.BaseBooleanControls.SelectAllBooleansCommand.Create();
                selectAllBooleans.Explorer = explorer;
                // Tube is selected first to show that the command replaces the selection instead
                // of adding to it.
                explorer.SetSelectedNodes(new[] { Row(explorer.DataFacade, "Tube") });

                selectAllBooleans.Execute();
                Assert.AreEqual("BoolA,BoolB", string.Join(",", explorer.GetSelectedNodes(false, false, false).Select(n => Name(explorer.DataFacade).GetValue(n))));
            }
        }

        /// <summary>
        /// "Sideways" names no sort strategy and "yes" is not a boolean. Both still load, giving
        /// Name and true instead of the None and false the control was set to beforehand.
        /// </summary>
        [TestCase("None", "False", SceneBooleanSortStrategy.None, false)]
        [TestCase("Sideways", "yes", SceneBooleanSortStrategy.Name, true)]
        public void SavedSortAndDisplayLoadBackOrFallBack(string sort, string display, SceneBooleanSortStrategy expectedSort, bool expectedDisplay)
        {
            Dictionary<string, string> properties;
            using (var explorer = new SceneBooleanExplorerControl("test", Facade()))
            {
                // The properties are saved from a fresh explorer so every key is present; only the
                // two under test are then overwritten.
                properties = explorer.SaveState().SaveProperties();
            }
            properties["SortStrategy"] = sort;
            properties["DisplayObjects"] = display;
            var state = new SceneBooleanExplorerState();
            Assert.IsTrue(state.LoadProperties(properties));

            using (var explorer = new SceneBooleanExplorerControl("test", Facade()))
            {
                // Set to None and false first, so any other value afterwards can only have come
                // from the loaded state.
                explorer.SortStrategy = SceneBooleanSortStrategy.None;
                explorer.DisplayObjects = false;
                Assert.IsTrue(explorer.LoadState(state));
                Assert.AreEqual(expectedSort, explorer.SortStrategy);
                Assert.AreEqual(expectedDisplay, explorer.DisplayObjects);
            }
        }

        [Test]
        public void RenamingSeveralSelectedRowsGivesTheOthersTwoDigitCounters()
        {
            using (var dialog = new Dialog())
            {
                dialog.ShowModeless();
                Application.DoEvents();
                ExplorerControl explorer = dialog.ExplorerControl;
                DataFacade facade = explorer.DataFacade;
                explorer.SetSelectedNodes(new[] { Row(facade, "Cyl"), Row(facade, "Tube"), Row(facade, "Box") });
                ExplorerTreeList treeList = explorer.TreeList;
                // Focuses the Name column so the editor opened below edits a name cell.
                treeList.FocusedColumn = treeList.Columns[NameProperty.GetName()];

                // Opening the editor, setting its value and closing it commits the edit as typing
                // a name would.
                treeList.ShowEditor();
                treeList.ActiveEditor.EditValue = "Part";
                treeList.CloseEditor();

                // The first row given is the focused one, edited; the others count in row order.
                Assert.AreEqual("Part,Part02", Operands("BoolB"));
                // Tube comes before Box in the rows (BoolA, Tube, BoolB, Cyl, Box), so Tube
                // becomes Part01 and Box Part02, even though Box was given last.
                Assert.AreEqual("Part01", Operands("BoolA"));
                dialog.Close();
            }
        }

        [Test]
        public void AToolbarHiddenByALoadedLayoutComesBackWithOneClickOfItsMenuItem()
        {
            using (var dialog = new Dialog())
            {
                dialog.ShowModeless();
                Application.DoEvents();
                // The show-find-toolbar item sits two levels below the menu bar and is matched on
                // its resource text.
                ToolStripMenuItem item = dialog.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                    .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == MaxCustomControlResources.ShowFindToolbarToolStripMenuItem);

                // The toolbar is hidden directly, as a loaded layout would hide it, and the menu
                // item's check mark follows.
                dialog.ExplorerControl.FindToolBar.Visible = false;
                Assert.IsFalse(item.Checked);
                // One click is enough to show the toolbar again.
                item.PerformClick();
                Assert.IsTrue(dialog.ExplorerControl.FindToolBar.Visible);
                dialog.Close();
            }
        }

        [Test]
        public void BatchRenameLeavesOneRowOrAnotherColumnToTheCell()
        {
            DataFacade facade = Facade();
            var handler = new NumericSuffixBatchHandler();
            handler.RegisterProperty(Name(facade));
            // A single selected row gives the handler nothing to number.
            var single = new ExplorerCellValueChangedEventArgs
            {
                FocusedNode = Row(facade, "Cyl"),
                SelectedNodes = new List<TraversalNode> { Row(facade, "Cyl") },
                FocusedProperty = Name(facade),
                NewValue = "Part",
            };
            // Solo is not a registered property of the handler, so this edit is not its concern
            // even with two rows selected.
            var otherColumn = new ExplorerCellValueChangedEventArgs
            {
                FocusedNode = Row(facade, "Cyl"),
                SelectedNodes = new List<TraversalNode> { Row(facade, "Cyl"), Row(facade, "Box") },
                FocusedProperty = facade.GetItemProperties().Find("Solo", false),
                NewValue = true,
            };

            // Called with a null sender.
            handler.HandleExplorerCellValueChanged(null, single);
            handler.HandleExplorerCellValueChanged(null, otherColumn);

            // Neither event is marked handled, so the cell's own edit applies. The handler itself
            // changed no name and set no Solo flag on the operands.
            Assert.IsFalse(single.IsHandled);
            Assert.IsFalse(otherColumn.IsHandled);
            Assert.AreEqual("Cyl,Box", Operands("BoolB"));
            Assert.IsFalse(mScene.FindNode("BoolB").Operands.Any(o => o.Solo));
        }
    }
}

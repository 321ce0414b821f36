// Advanced search over a small scene: two conditions filtering a scene explorer's rows (match all, match any) and
// loading back from their text, search-and-select, then the comparisons' rules (from-to boundaries, case, an invalid
// regular expression), the condition editor's validity and the condition list's header menu.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ExplorerFramework;
using HostScene;
using MaxCreaseBindings;
using MaxCustomControls.AdvancedSearch;
using MaxCustomControls.SceneExplorerControls;
using NUnit.Framework;

namespace AdvancedSearch.Tests
{
    /// <summary>
    /// Runs in a single-threaded apartment, which Windows Forms needs for the dialogs, the modal
    /// search form and the controls these tests build.
    /// </summary>
    [TestFixture]
    [Apartment(ApartmentState.STA)]
    public class AdvancedSearchTests
    {
        /// <summary>
        /// Four nodes, two of them lights of class Omni, and three creases on Teapot01 named Low,
        /// Mid and High with values 0.25, 0.5 and 0.75. The crease tests below rely on these names
        /// and values.
        /// </summary>
        private const string SceneText = @"
node Box01 Box
node BoxLight Omni
node Omni01 Omni
node Teapot01 Teapot
crease Teapot01 Low vertex value=0.25
crease Teapot01 Mid edge value=0.5
crease Teapot01 High edge value=0.75
";

        /// <summary>
        /// Parses a new scene before each test and makes it current, so no test sees another test's
        /// changes. Any parse error fails the test here, instead of showing up later as a missing
        /// row.
        /// </summary>
        [SetUp]
        public void LoadScene()
        {
            List<string> errors = new List<string>();
            Scene scene = new Scene();
            SceneFile.Read(scene, new StringReader(SceneText), "test", errors);
            Assert.IsEmpty(errors);
            Scene.Current = scene;
        }

        [Test]
        public void TwoConditionsFilterTheSceneExplorerRowsAndLoadBackFromText()
        {
            using (SceneExplorerDialog dialog = new SceneExplorerDialog("Scene Explorer"))
            {
                DataFacade facade = dialog.ExplorerControl.DataFacade;
                ComparisonControlManager manager = SceneExplorerComparisonManager.Singleton;
                ConditionListDataSource conditions = new ConditionListDataSource
                {
                    NewCondition(facade, manager, "Name", "Starts With", "Box"),
                    NewCondition(facade, manager, "ObjectType", "Is", "Light"),
                };
                AdvancedFilter filter = dialog.ExplorerControl.AdvancedFilter;
                // Setting the text alone filters nothing; all four rows stay until the menu item
                // enables the filter.
                filter.DataSourceText = conditions.GetSerializedText();
                Assert.AreEqual("Box01,BoxLight,Omni01,Teapot01", Rows(facade));

                // The menu item toggles the filter, so the first click turns it on.
                Click(dialog, "Enable Advanced Filter");
                Assert.IsTrue(filter.Enabled);
                // With match all, the conditions intersect. Starts With Box gives Box01 and
                // BoxLight, and Is Light gives the two Omni nodes BoxLight and Omni01, so only
                // BoxLight is left.
                Assert.AreEqual("BoxLight", Rows(facade));
                filter.MatchAll = false;
                // With match any, the same two conditions are joined: Box01, BoxLight and Omni01.
                // Teapot01 meets neither.
                Assert.AreEqual("Box01,BoxLight,Omni01", Rows(facade));
                // The second click turns the filter off, and all four rows come back.
                Click(dialog, "Enable Advanced Filter");
                Assert.AreEqual("Box01,BoxLight,Omni01,Teapot01", Rows(facade));

                // Reads back the text the filter holds and checks each loaded condition against
                // the one it was written from, so property, comparison and value survive the round
                // trip.
                ConditionListDataSource loaded = ConditionListDataSource.ParseFromSerializedText(filter.DataSourceText, facade, manager);
                Assert.AreEqual(2, loaded.Count);
                Assert.IsTrue(loaded[0].Equals(conditions[0]));
                Assert.IsTrue(loaded[1].Equals(conditions[1]));
            }
        }

        [Test]
        public void SearchAndSelectSelectsTheRowsMatchingItsConditions()
        {
            using (SceneExplorerDialog dialog = new SceneExplorerDialog("Scene Explorer"))
            {
                // Creating SelectFormCreator shows the search form modally and does not return
                // until the form closes. The steps on the form therefore run from this timer,
                // whose Tick is raised by the modal form's message loop.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    // Stopped first so the steps run once; a second Tick would add the conditions
                    // again.
                    timer.Stop();
                    // The search form is taken as the form opened most recently.
                    Form search = Application.OpenForms.Cast<Form>().Last();
                    try
                    {
                        // Contains LIGHT matches BoxLight only, whatever the case. Is Light
                        // matches BoxLight and Omni01. A selection of BoxLight alone therefore
                        // shows that both conditions had to hold.
                        AddCondition(search, "Name", "Contains", "LIGHT");
                        AddCondition(search, "ObjectType", "Is", "Light");
                        ((Button)search.AcceptButton).PerformClick();
                    }
                    finally
                    {
                        // A failed step must not leave the modal form open, or the test would hang.
                        if (search.Visible) search.Close();
                    }
                };
                timer.Start();
                // The select-by-search form opens through SelectFormCreator (internal, no caller in the tree).
                Activator.CreateInstance(typeof(AdvancedFilter).Assembly.GetType("MaxCustomControls.AdvancedSearch.SelectFormCreator"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { dialog.ExplorerControl, SceneExplorerComparisonManager.Singleton }, null);

                DataFacade facade = dialog.ExplorerControl.DataFacade;
                // Runs after the modal form has closed, so it reads the selection the search left
                // on the explorer.
                Assert.AreEqual("BoxLight", string.Join(",", Names(facade, dialog.ExplorerControl.GetSelectedNodes(false, false, false))));
            }
        }

        /// <summary>
        /// The crease values are Low 0.25, Mid 0.5 and High 0.75. 0.25 to 0.5 keeps both ends (Low,
        /// Mid); 0.5 to 0.5 keeps Mid; 0.75 to 0.5 is reversed and builds no predicate, hence null.
        /// </summary>
        [TestCase("0.25", "0.5", "Low,Mid")]
        [TestCase("0.5", "0.5", "Mid")]
        [TestCase("0.75", "0.5", null)]
        public void FromToKeepsBothBoundariesAndRefusesAReversedRange(string from, string to, string expected)
        {
            DataFacade facade = CreaseFacade();
            // The range text is the two serialized decimals joined by a slash. They are parsed
            // with the invariant culture, so "0.25" reads the same under any system culture.
            string range = ConditionSerializer.SerializeDecimal(decimal.Parse(from, System.Globalization.CultureInfo.InvariantCulture)) + "/"
                + ConditionSerializer.SerializeDecimal(decimal.Parse(to, System.Globalization.CultureInfo.InvariantCulture));
            // Manager adds nothing to ComparisonControlManager and gives each test its own
            // instance instead of the scene explorer's singleton.
            Condition condition = NewCondition(facade, new Manager(), "CreaseValue", "In Range", range);
            Assert.AreEqual(expected, Matches(facade, condition));
        }

        /// <summary>
        /// Every row's name is compared regardless of case. "teapot" finds Teapot01, "TEA" excludes
        /// it, "IG" finds High, and ^m|^L finds Mid and Low.
        /// </summary>
        [TestCase("Starts With", "teapot", "Teapot01")]
        [TestCase("Does Not Start With", "TEA", "High,Low,Mid")]
        [TestCase("Contains", "IG", "High")]
        [TestCase("Matches Regular Expression", "^m|^L", "Low,Mid")]
        public void StringComparisonsIgnoreCase(string comparison, string value, string expected)
        {
            // Object rows are displayed so Teapot01 is a row of its own, which the "teapot" and
            // "TEA" cases need.
            DataFacade facade = CreaseFacade(displayObjects: true);
            Assert.AreEqual(expected, Matches(facade, NewCondition(facade, new Manager(), "Name", comparison, value)));
        }

        [Test]
        public void AnInvalidRegularExpressionMakesTheConditionInvalidAndItDoesNotApply()
        {
            // Without object rows, the facade holds only the crease rows Low, Mid and High.
            DataFacade facade = CreaseFacade();
            Manager manager = new Manager();
            // "([" does not parse as a regular expression, so the condition builds no predicate.
            Condition invalid = NewCondition(facade, manager, "Name", "Matches Regular Expression", "([");
            Assert.IsNull(invalid.Predicate);

            AdvancedFilter filter = new AdvancedFilter(facade, manager);
            filter.DataSourceText = new ConditionListDataSource { invalid }.GetSerializedText();
            // Enabling a filter whose only condition is invalid is refused: it stays disabled and
            // reports itself invalid.
            filter.Enabled = true;
            Assert.IsFalse(filter.Valid);
            Assert.IsFalse(filter.Enabled);

            // With a valid condition added, the filter can be enabled. The invalid one is left
            // out, so the rows are those of Contains "i" alone: High and Mid, since Low has no i.
            filter.DataSourceText = new ConditionListDataSource { invalid, NewCondition(facade, manager, "Name", "Contains", "i") }.GetSerializedText();
            filter.Enabled = true;
            Assert.IsTrue(filter.Enabled);
            Assert.AreEqual("High,Mid", Rows(facade));
        }

        [Test]
        public void TheConditionEditorReportsAConditionValidOnlyWhileItsRegularExpressionParses()
        {
            DataFacade facade = CreaseFacade();
            using (ConditionEditor editor = new ConditionEditor(facade, new Manager()))
            {
                // With no property chosen yet, the editor has no valid condition.
                Assert.IsFalse(editor.ConditionValid);
                Choose((ComboBox)editor.Controls["mPropertyCombo"], "Name");
                ComboBox comparisons = (ComboBox)editor.Controls["mComparisonCombo"];
                Choose(comparisons, "Matches Regular Expression");
                // Each comparison item is a control whose first child edits the value; the text is
                // typed into that child.
                Control value = ((Control)comparisons.SelectedItem).Controls[0];
                value.Text = "([";
                Assert.IsFalse(editor.ConditionValid);
                // While the expression does not parse, the editor creates no condition.
                Assert.IsNull(editor.CreateCondition());

                value.Text = "^h";
                // "^h" parses, and since case is ignored it matches High only.
                Assert.IsTrue(editor.ConditionValid);
                Condition condition = editor.CreateCondition();
                Assert.AreEqual("Name", condition.PropertyName);
                Assert.AreEqual("High", Matches(facade, condition));
            }
        }

        [Test]
        public void TheConditionListsColumnHeaderMenuOffersNoClearSorting()
        {
            using (ConditionListControl list = new ConditionListControl(CreaseFacade(), new Manager()) { Size = new System.Drawing.Size(700, 300) })
            {
                // Creates the handles so the tree list can lay out its header and answer hit
                // tests.
                list.CreateControl();
                DevExpress.XtraTreeList.TreeList tree = (DevExpress.XtraTreeList.TreeList)list.Controls.Find("mTreeList", true)[0];
                List<object> offered = null;
                tree.PopupMenuShowing += (sender, e) =>
                {
                    // Keeps the tags of the items the header menu would offer. Setting Allow to
                    // false stops the menu from actually opening, which would block the test.
                    offered = e.Menu.Items.Cast<DevExpress.Utils.Menu.DXMenuItem>().Select(item => item.Tag).ToList();
                    e.Allow = false;
                };
                // Scans down the first 40 pixels at x = 50 for a point the tree reports as a
                // column header. First throws, failing the test, if the header is not within that
                // strip.
                System.Drawing.Point header = Enumerable.Range(0, 40).Select(y => new System.Drawing.Point(50, y))
                    .First(point => tree.CalcHitInfo(point).HitInfoType == DevExpress.XtraTreeList.HitInfoType.Column);
                // A right-click on the header, as a user would.
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, header.X, header.Y, 0) });
                // The menu is checked to offer sorting, so the test would also catch a menu that
                // never opened or was empty.
                CollectionAssert.Contains(offered, DevExpress.XtraTreeList.Localization.TreeListStringId.MenuColumnSortAscending);
                CollectionAssert.DoesNotContain(offered, DevExpress.XtraTreeList.Localization.TreeListStringId.MenuColumnClearSorting);
            }
        }

        private sealed class Manager : ComparisonControlManager
        {
        }

        /// <summary>Chooses the property, comparison and value in a form's condition editor and clicks Add.</summary>
        private static void AddCondition(Control form, string property, string comparison, string value)
        {
            // Searches nested controls by name; indexing [0] throws if the form has no condition
            // editor.
            ConditionEditor editor = (ConditionEditor)form.Controls.Find("ConditionEditor", true)[0];
            Choose((ComboBox)editor.Controls["mPropertyCombo"], property);
            ComboBox comparisons = (ComboBox)editor.Controls["mComparisonCombo"];
            Choose(comparisons, comparison);
            Control valueEditor = ((Control)comparisons.SelectedItem).Controls[0];
            // Some comparisons, such as ObjectType Is, edit their value with a DevExpress combo
            // box. There the item whose text equals the value is chosen; any other editor gets the
            // value typed in.
            if (valueEditor is DevExpress.XtraEditors.ComboBoxEdit list)
            {
                list.SelectedItem = list.Properties.Items.Cast<object>().First(item => item.ToString() == value);
            }
            else
            {
                valueEditor.Text = value;
            }
            ((DevExpress.XtraEditors.SimpleButton)form.Controls.Find("mButtonAdd", true)[0]).PerformClick();
        }

        /// <summary>
        /// First throws when no item's text equals the given text, so a misspelt property or
        /// comparison fails the test at this point.
        /// </summary>
        private static void Choose(ComboBox combo, string text)
        {
            combo.SelectedItem = combo.Items.Cast<object>().First(item => item.ToString() == text);
        }

        private static Condition NewCondition(DataFacade facade, ComparisonControlManager manager, string property, string comparison, string value)
        {
            // The assertion fails here if the condition does not keep the comparison text it was
            // given, instead of surfacing later as unexpected rows.
            Condition condition = new Condition(facade, manager) { PropertyName = property, OperatorText = comparison, DisplayValueText = value };
            Assert.AreEqual(comparison, condition.OperatorText);
            return condition;
        }

        private static DataFacade CreaseFacade(bool displayObjects = false)
        {
            SceneCreaseTraversal traversal = new SceneCreaseTraversal();
            traversal.SceneTraversalPolicy.DisplayObjects = displayObjects;
            // The traversal root is left out, so only the crease rows, and the object rows when
            // asked for, are counted.
            return new DataFacade("creases", traversal, SceneCreasePropertyRegistry.GetInstance()) { IncludeTraversalRoot = false };
        }

        /// <summary>The names of the rows the condition matches, sorted; null when it builds no predicate.</summary>
        private static string Matches(DataFacade facade, Condition condition)
        {
            System.Predicate<TraversalNode> predicate = condition.Predicate;
            // FindAll runs the predicate over the facade's rows. Names are deduplicated and
            // sorted, so the result does not depend on traversal order.
            return predicate == null ? null : string.Join(",", Names(facade, facade.FindAll(predicate)).Distinct().OrderBy(n => n));
        }

        private static string Rows(DataFacade facade)
        {
            // Unlike Matches, keeps the facade's own row order and reflects whatever filter is
            // currently applied.
            return string.Join(",", Names(facade, Enumerable.Range(0, facade.Count).Select(i => facade[i])));
        }

        private static IEnumerable<string> Names(DataFacade facade, IEnumerable<TraversalNode> rows)
        {
            // Looks the column up by the exact name "Name", without ignoring case.
            var name = facade.GetItemProperties().Find("Name", false);
            return rows.Select(row => (string)name.GetValue(row));
        }

        /// <summary>Clicks a menu item of the dialog's menu bar, as a user would.</summary>
        private static void Click(Form dialog, string text)
        {
            // Looks only one level below the menu bar, at the drop-down items of its top menus.
            // Ampersands are stripped, so a mnemonic in the item text does not stop the match.
            dialog.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>())
                .First(item => item.Text.Replace("&", "") == text).PerformClick();
        }
    }
}

/*
 * Checks BooleanExplorerDialog on an empty Scene.Current, which SetUp installs before every test.
 * The first test opens the dialog and finds an empty, unselected explorer. The second saves the
 * form state and its named explorer child as property dictionaries, rebuilds both, and loads them
 * into a new dialog, restoring the non-default EditingEnabled and Size. LoadState refuses a root
 * state that has no explorer child.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using MaxCustomControls;
using MaxCustomControls.BooleanExplorerControls;
using NUnit.Framework;

namespace MaxCustomControls.Tests
{
    [TestFixture]
    [Apartment(ApartmentState.STA)]
    public class BooleanExplorerDialogTests
    {
        [SetUp]
        public void UseEmptyScene()
        {
            HostScene.Scene.Current = new HostScene.Scene();
        }

        [Test]
        public void OpensOnAnEmptyScene()
        {
            using (var dialog = new BooleanExplorerDialog())
            {
                dialog.ShowModeless();
                Application.DoEvents();

                Assert.IsTrue(dialog.Visible);
                Assert.AreEqual("Boolean Explorer", dialog.Text);
                Assert.IsNotNull(dialog.ExplorerControl);
                Assert.AreEqual(0, dialog.ExplorerControl.DataFacade.Count);
                // With nothing in the scene, no node can be selected, so the selection array is
                // empty.
                Assert.AreEqual(0, dialog.ExplorerControl.GetSelectedNodes(false, false, false).Length);
                dialog.Close();
            }
        }

        [Test]
        public void SavedStateSurvivesItsPropertiesAndLoadsIntoANewDialog()
        {
            Dictionary<string, string> formProperties;
            Dictionary<string, string> explorerProperties;
            using (var dialog = new BooleanExplorerDialog())
            {
                // EditingEnabled starts out true, as the second dialog shows, so setting it false
                // makes the round trip visible.
                dialog.ExplorerControl.EditingEnabled = false;
                dialog.Size = new System.Drawing.Size(600, 450);
                ICustomizationState saved = dialog.SaveState();
                Assert.IsInstanceOf<BooleanExplorerCustomizationState>(saved);
                formProperties = saved.SaveProperties();
                // The explorer's state is a child found under the dialog's own constant name, and
                // it is saved separately from the form's properties.
                explorerProperties = saved.GetChildByName(BooleanExplorerDialog.SceneBooleanExplorerStateName).SaveProperties();
            }

            var state = new BooleanExplorerCustomizationState();
            Assert.IsTrue(state.LoadProperties(formProperties));
            var explorerState = new SceneBooleanExplorerState();
            Assert.IsTrue(explorerState.LoadProperties(explorerProperties));
            // The rebuilt child is given the same name the dialog saved it under before it is
            // attached to the root state.
            explorerState.StateName = BooleanExplorerDialog.SceneBooleanExplorerStateName;
            state.AddChild(explorerState);

            using (var dialog = new BooleanExplorerDialog())
            {
                Assert.IsTrue(dialog.ExplorerControl.EditingEnabled);
                Assert.IsTrue(dialog.LoadState(state));
                Assert.IsFalse(dialog.ExplorerControl.EditingEnabled);
                Assert.AreEqual(new System.Drawing.Size(600, 450), dialog.Size);
            }
        }

        [Test]
        public void LoadStateRefusesAStateWithoutTheExplorerChild()
        {
            using (var dialog = new BooleanExplorerDialog())
            {
                // A root state with no explorer child makes LoadState answer false.
                Assert.IsFalse(dialog.LoadState(new BooleanExplorerCustomizationState()));
            }
        }
    }
}

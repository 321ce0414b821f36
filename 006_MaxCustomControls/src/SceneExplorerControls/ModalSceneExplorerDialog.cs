/*
 * A scene explorer shown modally to pick nodes (the host's "select from scene" use): the scene
 * explorer window with OK and Cancel. After OK, SelectedNodes holds the nodes that were selected;
 * after Cancel it is empty.
 */
using System;
using System.Windows.Forms;
using ExplorerFramework;

namespace MaxCustomControls.SceneExplorerControls
{
    public class ModalSceneExplorerDialog : SceneExplorerDialog
    {
        public ModalSceneExplorerDialog()
            : this("Select From Scene")
        {
        }

        public ModalSceneExplorerDialog(string name)
            : base(name)
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public TraversalNode[] SelectedNodes
        {
            get { return mSelectedNodes; }
        }

        public DialogResult ShowModal()
        {
            DialogResult result = ShowDialog();
            mSelectedNodes = result == DialogResult.OK ? ExplorerControl.GetSelectedNodes(false, false, false) : new TraversalNode[0];
            return result;
        }

        private TraversalNode[] mSelectedNodes = new TraversalNode[0];
    }
}

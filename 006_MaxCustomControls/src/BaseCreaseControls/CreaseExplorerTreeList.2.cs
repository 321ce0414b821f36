using System.Drawing;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using ExplorerFramework;
using CSharpUtilities;
using MaxCreaseBindings;

namespace MaxCustomControls.BaseCreaseControls
{
    /// <summary>
    /// Tree list for the crease explorer that uses its own handler and shades certain cells while
    /// an editor is active.
    /// </summary>
    class CreaseExplorerTreeList : ExplorerTreeList
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public CreaseExplorerTreeList() : base()
        {
            this.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.HandleCustomDrawNodeCell);
        }

        /// <summary>
        /// Construct and return the proper subclass of MaxTreeListHandler.
        /// </summary>
        /// <returns></returns>
        override internal MaxTreeListHandler CreateMaxTreeListHandler()
        {
            return new CreaseTreeListHandler(this);
        }

        private void HandleCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Cells whose tree node does not map to a traversal node are left drawn as normal.
            TraversalNode node = this.FindTraversalNode(e.Node);

            // If this doesn't give us a valid node, there is nothing to pay attention to.
            if (node == null)
                return;

            // Does this column have one of the fields we want to disable editing for?
            if ((e.Column.FieldName == NameProperty.GetName()) ||
                (e.Column.FieldName == ContainerNameProperty.GetName()) ||
                (e.Column.FieldName == CreaseValueProperty.GetName()))
            {
                // Is this the item we want to paint this way?
                if (ActiveEditor != null)
                    ActiveEditor.BackColor = Color.DarkGray;
            }
        }
    }
}

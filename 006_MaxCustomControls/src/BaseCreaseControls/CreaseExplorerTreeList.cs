/*
 * Tree list shared by the crease explorers. It plugs in CreaseTreeListHandler for the custom
 * column-click sorting and, while cells draw, darkens the active editor for the name, container
 * name and crease value columns.
 */
using System.Windows.Forms;
using ExplorerFramework;
using CustomDrawNodeCellEventArgs = DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs;
using DevExpress.XtraTreeList;
using MaxCreaseBindings;
using XtraTreeList = DevExpress.XtraTreeList;

namespace MaxCustomControls.BaseCreaseControls {
    /// <summary>
    /// The shared treelist for crease explorer controls.
    /// </summary>
    internal class CreaseExplorerTreeList
        : ExplorerTreeList {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CreaseExplorerTreeList() 
            : base() {
            CustomDrawNodeCell += HandleCustomDrawNodeCell;
        }

        /// <summary>
        /// Create the MaxTreeListHandler to use for this treelist.
        /// </summary>
        /// <returns></returns>
        internal override MaxTreeListHandler CreateMaxTreeListHandler() {
            return new CreaseTreeListHandler(this);
        }

        /// <summary>
        /// Gray out the active editor background when drawing cells of editable fields.
        /// </summary>
        private void HandleCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e) {
            TraversalNode node = FindTraversalNode(e.Node);
            // Rows without a traversal node are left to the default drawing.
            if (node == null) {
                return;
            }

            // Only modify editable fields.
            if (e.Column.FieldName == NameProperty.GetName() ||
                e.Column.FieldName == ContainerNameProperty.GetName() ||
                e.Column.FieldName == CreaseValueProperty.GetName()) {
                // The color goes to whichever editor is open at that moment, and only if one is
                // open; the cell itself is drawn as usual.
                if (ActiveEditor != null) {
                    ActiveEditor.BackColor = System.Drawing.Color.DarkGray;
                }
            }
        }
    }
}

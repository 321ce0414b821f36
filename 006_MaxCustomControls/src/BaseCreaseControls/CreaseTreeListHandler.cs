/*
 * Swaps in CreaseColumnPressedState when the tree list enters its column-pressed state and leaves
 * every other state to the base handler, so only column-header clicks get the crease sorting
 * rules.
 */
using XtraTreeList = DevExpress.XtraTreeList;
using SceneExplorer;
using MaxCreaseBindings;
using MaxCustomControls.CreaseExplorerControls;
using System.Windows.Forms;
using ExplorerFramework;

namespace MaxCustomControls.BaseCreaseControls {
    /// <summary>    
    /// A tree list handler for crease explorer controls.
    /// </summary>
    internal class CreaseTreeListHandler
        : ExplorerTreeListHandler {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="treeList"></param>
        public CreaseTreeListHandler(ExplorerTreeList treeList) 
            : base(treeList) {
        }

        /// <summary>
        /// Override ColumnPressed for custom sorting behavior. 
        /// </summary>
        protected override XtraTreeList.Handler.TreeListHandler.TreeListControlState CreateState(XtraTreeList.TreeListState state) {
            if (state == XtraTreeList.TreeListState.ColumnPressed) {
                // A new state object is built each time a column is pressed, holding this handler.
                return new CreaseColumnPressedState(this);
            }

            return base.CreateState(state);
        }
    }
}

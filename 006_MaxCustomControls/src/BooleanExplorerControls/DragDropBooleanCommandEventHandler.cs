/*
 * Runs node commands when items are dragged onto a node in a tree list or onto an object in the 3D
 * viewport. The main NodeCommand and an ordered list of additional commands are tried in turn, and
 * only the first one whose IsValid accepts the target node is run, through ProgressDialog. When a
 * drag starts or enters a tree list, the handler records the explorer the drag came from and gives
 * it to every command, so their validity checks see that explorer. While the drag goes on, the
 * cursor shows whether a drop would be accepted.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;

using ExplorerFramework;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using MaxExplorerBindings;
using ManagedServices;
using MaxCustomControls.BaseBooleanControls;

namespace MaxCustomControls.BooleanExplorerControls
{
    internal class DragDropBooleanCommandEventHandler : NodeCommandEventHandler
	{
        #region Construction

		public DragDropBooleanCommandEventHandler() : base()
		{
		}
		#endregion

		#region Public Members

		override public void HandleNodeEvent(Object sender, ExplorerFramework.TraversalNodeEventArgs e)
		{
            // The sender is a control inside the explorer, so its parent chain is walked to find
            // the explorer.
            var explorer  = FindExplorerFromControl(sender as Control);
			ExplorerFramework.TraversalNode[] nodes = null;
            if (explorer != null && e.Node != null)
            {
                // When the drop target is part of the current selection, the whole selection goes
                // to collection commands; otherwise nodes stays null.
                if (explorer.IsNodeSelected(e.Node) == true)
                {
                    nodes = explorer.GetSelectedNodes(false, false, false);
                }
            }
            DoDropOnNodes(e.Node, nodes);
		}

		override public void HandleDragOverNode(Object sender, ExplorerFramework.TraversalNodeActionQueryEventArgs e)
		{
			// Invalid is the default, so any path that does not find a command accepting the node
			// rejects the drop.
			e.ActionIsValid = false;
            if (e.Node != null && CanDropOnNode(e.Node) == true)
            {
                e.ActionIsValid = true;
                // A valid drop shows the link cursor over a RichBooleanExplorerControl and the
                // drop-ok cursor over any other explorer.
                if (FindExplorerFromControl(sender as Control) is RichBooleanExplorerControl)
                {
                    Cursor.Current = mDragLinkCursor;
                }
                else
                {
                    Cursor.Current = mDragOkCursor;
                }
            }
            else
            {
                Cursor.Current = mDragNoCursor;
            }
		}

		virtual public void HandleBeforeDragNodes(Object sender, EventArgs e)
		{
            // Runs on the drag source and stores its explorer, so commands registered later during
            // the drag receive it as well.
            sourceExplorer = FindExplorerFromControl(sender as Control);
			if(NodeCommand != null)
			{
				NodeCommand.Explorer = sourceExplorer;
			}
			foreach (NodeCommand cmd in mAdditionalCommands)
			{
				cmd.Explorer = sourceExplorer;
			}
		}

		// drag drop target event
		virtual public void HandleDragEnterTreeList(Object sender, DragEventArgs e)
		{
			// On the drop target, the source explorer is found from the dragged TreeListNode, so
			// commands get the explorer the nodes came from; drag data of any other kind gives
			// null.
			sourceExplorer = FindDragSourceExplorer(e);
			if(NodeCommand != null)
			{
				NodeCommand.Explorer = sourceExplorer;
			}
			foreach (NodeCommand cmd in mAdditionalCommands)
			{
				cmd.Explorer = sourceExplorer;
			}
		}

        public void HandleCalcNodeDragImageIndex(Object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // An image index of -1 draws no drag image beside the dragged nodes.
            e.ImageIndex = -1;
        }

        virtual public void HandleQueryContinueDrag(Object sender, QueryContinueDragEventArgs e)
        {
            // QueryContinueDrag fires on the drag source for the whole drag, including while the
            // cursor is over the viewport, so drops on viewport objects are detected and run here.
            if (ExplorerUtilities.GetCursorOverViewport() == true)
            {
                var overNode = ExplorerUtilities.GetCursorOverObject();
                if (overNode != null)
                {
                    // While the left button is held, the drag goes on and only the cursor is
                    // updated; in any other button state, such as none after release, the drop
                    // runs on the object under the cursor.
                    if (Control.MouseButtons == MouseButtons.Left)
                    {
                        if (CanDropOnNode(overNode) == true)
                        {
                            Cursor.Current = mDragOkCursor;
                        }
                        else
                        {
                            Cursor.Current = mDragNoCursor;
                        }
                    }
                    else
                    {
                        ExplorerFramework.TraversalNode[] nodes = null;
                        // As with tree-list drops, collection commands get the scene selection
                        // only when the target object is part of it.
                        if (ExplorerUtilities.IsNodeSelectedInScene(overNode) == true)
                        {
                            nodes = ExplorerUtilities.GetSelectedNodesFromScene();
                        }
                        DoDropOnNodes(overNode, nodes);
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    Cursor.Current = mDragNoCursor;
                }
            }
        }

        public void RegisterAdditionalNodeCommand(NodeCommand cmd)
        {
            // Duplicates are ignored, so each command is tried at most once per drop.
            if (!mAdditionalCommands.Contains(cmd))
            {
                // A command registered mid-drag gets the current source explorer at once, because
                // it missed the last HandleBeforeDragNodes or HandleDragEnterTreeList.
                cmd.Explorer = sourceExplorer;
                mAdditionalCommands.Add(cmd);
            }
        }

        public void UnregisterAdditionalNodeCommand(NodeCommand cmd)
        {
            if (mAdditionalCommands.Contains(cmd))
            {
                mAdditionalCommands.Remove(cmd);
            }
        }

        public void UnregisterAllAdditionalCommands()
        {
            mAdditionalCommands.Clear();
        }
		#endregion

		#region Data Members
		static private Cursor mDragLinkCursor    = new Cursor(new MemoryStream(Resources.Resource.draglink));
		static private Cursor mDragUnlinkCursor  = new Cursor(new MemoryStream(Resources.Resource.dragunlink));
        /// <summary>
        /// The static cursors are created once and shared by every handler instance.
        /// </summary>
        static private Cursor mDragOkCursor = new Cursor(AppSDK.GetMaxCustomCursor(AppSDK.MaxCustomCursors.DRAG_LINK_CURSOR));
        static private Cursor mDragNoCursor = new Cursor(AppSDK.GetMaxCustomCursor(AppSDK.MaxCustomCursors.DRAG_UNLINK_CURSOR));
        #endregion

		#region Private Members

        /// <summary>
        /// Sets Node on each command it checks as a side effect; the main command is checked first,
        /// then the additional ones in registration order, and the first valid one ends the search.
        /// </summary>
        private bool CanDropOnNode(TraversalNode node)
        {
            if (NodeCommand != null)
            {
                NodeCommand.Node = node;
                if (NodeCommand.IsValid() == true)
                {
                    return true;
                }
            }
            foreach (NodeCommand cmd in mAdditionalCommands)
            {
                cmd.Node = node;
                if (cmd.IsValid() == true)
                {
                    return true;
                }
            }
            return false;
        }

        private void DoDropOnNodes(TraversalNode node, TraversalNode[] nodes)
        {
            // If the main command is null or rejects the node, the additional commands are tried
            // in registration order until one runs.
            bool result = TryToExecuteNodeCommand(NodeCommand, node, nodes);
            if (result == false)
            {
                foreach (NodeCommand cmd in mAdditionalCommands)
                {
                    result = TryToExecuteNodeCommand(cmd, node, nodes);
                    if (result == true)
                    {
                        break;
                    }
                }
            }
        }

        private bool TryToExecuteNodeCommand(NodeCommand cmd, TraversalNode node, TraversalNode[] nodes)
        {
            if (cmd != null)
            {
                cmd.Node = node;
                // Collection commands also receive the selected nodes, which is null when the
                // target was not selected.
                var multiCmd = cmd as NodeCollectionCommand;
                if (multiCmd != null)
                {
                    multiCmd.NodeCollection = nodes;
                }

                if (cmd.IsValid() == true)
                {
                    // Returning true after this stops DoDropOnNodes from trying any further
                    // command.
                    ProgressDialog.ExecuteCommand(cmd);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        Explorer FindExplorerFromControl(Control ctrl)
        {
            // Climbs from the control through its parents and returns the first one that is an
            // Explorer, or null once the top is passed.
            while (ctrl != null)
            {
                if (ctrl is Explorer)
                {
                    return ctrl as Explorer;
                }
                ctrl = ctrl.Parent;
            }
            return null;
        }

        Explorer FindDragSourceExplorer(DragEventArgs e)
        {
            TreeListNode sourceNode =
                e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (sourceNode != null)
            {
                return FindExplorerFromControl(sourceNode.TreeList);
            }
            return null;
        }
        #endregion
        
		private Explorer sourceExplorer;

        private Collection<NodeCommand> mAdditionalCommands = new Collection<NodeCommand>();
    }
}

using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using ExplorerFramework;
using MaxCustomControls.BaseBooleanControls;
using MaxExplorerBindings;
using System.Collections.Generic;
using MaxCustomControls.Resources;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ManagedServices;

namespace MaxCustomControls.BooleanExplorerControls
{
    /// <summary>
    /// Provides the handlers for drag and drop functions for the Max Boolean Explorer
    /// </summary>
    internal class DragDropBooleanCommandEventHandler : NodeCommandEventHandler
    {
        /// <summary>
        /// Cursors are built once per type and shared by every handler instance.
        /// </summary>
        private static Cursor mDragLinkCursor = new Cursor(
            new System.IO.MemoryStream(Resource.draglink));

        private static Cursor mDragUnlinkCursor = new Cursor(
            new System.IO.MemoryStream(Resource.dragunlink));

        private static Cursor mDragOkCursor = new Cursor(
            AppSDK.GetMaxCustomCursor(AppSDK.MaxCustomCursors.DRAGSCENEOK));

        private static Cursor mDragNoCursor = new Cursor(
            AppSDK.GetMaxCustomCursor(AppSDK.MaxCustomCursors.DRAGSCENENONE));

        /// <summary>
        /// The explorer where the node being dragged is from
        /// </summary>
        private Explorer sourceExplorer;

        /// <summary>
        /// Additional commands that participate in drag and drop
        /// </summary>
        private Collection<NodeCommand> mAdditionalCommands = new Collection<NodeCommand>();
        
        public DragDropBooleanCommandEventHandler()
        {
        }

        /// <summary>
        /// Handle the dropping of one or more nodes onto a node, executing the node's command.
        /// </summary>
        /// <param name="sender">Must be an Explorer instance</param>
        /// <param name="e"></param>
        public override void HandleNodeEvent(object sender, TraversalNodeEventArgs e)
        {
            // Dropping onto a node that is part of the selection applies the command to the whole
            // selection; otherwise nodes stays null and only the target node is used.
            Explorer expr = this.FindExplorerFromControl(sender as Control);
            TraversalNode[] nodes = null;

            if (expr != null && e.Node != null && expr.IsNodeSelected(e.Node))
                nodes = expr.GetSelectedNodes(false, false, false);

            DoDropOnNodes(e.Node, nodes);
        }

        public override void HandleDragOverNode(object sender, TraversalNodeActionQueryEventArgs e)
        {
            // Invalid by default, so any early exit rejects the drop.
            e.ActionIsValid = false;

            if (e.Node != null && this.CanDropOnNode(e.Node))
            {
                e.ActionIsValid = true;
                // The link cursor is shown only over a rich boolean explorer; a valid drop
                // elsewhere shows the drop-ok cursor.
                if (FindExplorerFromControl(sender as Control) as RichBooleanExplorerControl != null)
                    Cursor.Current = mDragLinkCursor;
                else
                    Cursor.Current = mDragOkCursor;
            }
            else
                Cursor.Current = mDragNoCursor;
        }

        /// <summary>
        /// Handle the beginning of a drag by telling the source command of the owning explorer.
        /// </summary>
        /// <param name="sender">source of the drag must be an Explorer instance</param>
        /// <param name="e"></param>
        public virtual void HandleBeforeDragNodes(object sender, EventArgs e)
        {
            // Rebinds the main command and every additional command to the drag source before any
            // validity check runs.
            this.sourceExplorer = FindExplorerFromControl(sender as Control);

            if (this.NodeCommand != null)
            {
                NodeCommand.Explorer = this.sourceExplorer;
            }

            foreach(NodeCommand cmd in mAdditionalCommands)
            {
                cmd.Explorer = this.sourceExplorer;
            }
        }

        public virtual void HandleDragEnterTreeList(object sender, DragEventArgs e)
        {
            // For drags that enter from another tree list, the source explorer is found from the
            // dragged TreeListNode, or is null if the data carries none.
            sourceExplorer = FindDragSourceExplorer(e);
            
            if (this.NodeCommand != null)
            {
                NodeCommand.Explorer = this.sourceExplorer;
            }

            foreach(NodeCommand cmd in mAdditionalCommands)
            {
                cmd.Explorer = this.sourceExplorer;
            }
        }

        /// <summary>
        /// This purpose of this method is to override the displayed icon in the tree list drag image so that it's blank.
        /// </summary>
        public void HandleCalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // An index of -1 leaves the drag image without an icon.
            e.ImageIndex = -1;
        }

        public virtual void HandleQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Handles drags that leave the panel for the viewport. While the left button is held,
            // only the cursor changes; once it is released over an object, the drop runs.
            if (ExplorerUtilities.GetCursorOverViewport())
            {
                TraversalNode node = ExplorerUtilities.GetCursorOverObject();
                
                if (node != null)
                {
                    if (Control.MouseButtons == MouseButtons.Left)
                    {
                        if (this.CanDropOnNode(node))
                            Cursor.Current = mDragOkCursor;
                        else
                            Cursor.Current = mDragNoCursor;
                    }
                    else
                    {
                        TraversalNode[] nodes = null;

                        if (ExplorerUtilities.IsNodeSelectedInScene(node))
                            nodes = ExplorerUtilities.GetSelectedNodesFromScene();

                        this.DoDropOnNodes(node, nodes);
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                    Cursor.Current = mDragNoCursor;
            }
        }

        #region Additional Commands Support
        /// <summary>
        /// Duplicate registration is ignored; a new command is bound to the current drag source.
        /// </summary>
        public void RegisterAdditionalNodeCommand(NodeCommand cmd)
        {
            if (!mAdditionalCommands.Contains(cmd))
            {
                cmd.Explorer = sourceExplorer;
                mAdditionalCommands.Add(cmd);
            }
        }

        public void UnregisterAdditionalNodeCommand(NodeCommand cmd)
        {
            if (mAdditionalCommands.Contains(cmd))
                mAdditionalCommands.Remove(cmd);
        }

        public void UnregisterAllAdditionalCommands()
        {
            mAdditionalCommands.Clear();
        }
        #endregion


        /// <summary>
        /// Has a side effect: it sets Node on every command it checks. Returns true at the first
        /// command that is valid.
        /// </summary>
        private bool CanDropOnNode(TraversalNode node)
        {
            if (NodeCommand != null)
            {
                NodeCommand.Node = node;
                if (NodeCommand.IsValid())
                    return true;
            }

            foreach (NodeCommand cmd in mAdditionalCommands)
            {
                cmd.Node = node;
                if (cmd.IsValid())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The main command comes first. Additional commands are tried in registration order, and
        /// at most one of them runs.
        /// </summary>
        private void DoDropOnNodes(TraversalNode node, TraversalNode[] nodes)
        {
            if (!TryToExecuteNodeCommand(NodeCommand, node, nodes))
            {
                foreach (NodeCommand cmd in mAdditionalCommands)
                {
                    if (TryToExecuteNodeCommand(cmd, node, nodes))
                        break;
                }
            }
        }

        private bool TryToExecuteNodeCommand(NodeCommand cmd, TraversalNode node, TraversalNode[] nodes)
        {
            if (cmd != null)
            {
                cmd.Node = node;
                // Only collection commands receive the selected nodes; a null collection means a
                // single-node drop.
                if (cmd is NodeCollectionCommand)
                {
                    NodeCollectionCommand nodeCollectCmd = (NodeCollectionCommand)cmd;
                    nodeCollectCmd.NodeCollection = nodes;
                }

                if (cmd.IsValid())
                {
                    ProgressDialog.ExecuteCommand(cmd);
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// This method will find the Explorer the passed control is contained within.
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        private Explorer FindExplorerFromControl(Control ctrl)
        {
            // Walks up the parent chain to the nearest Explorer; returns null if none is found.
            for (; ctrl != null; ctrl = ctrl.Parent)
            {
                if (ctrl is Explorer)
                {
                    return ctrl as Explorer;
                }
            }

            return null;
        }

        private Explorer FindDragSourceExplorer(DragEventArgs e)
        {
            TreeListNode cpyDraggedNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;

            if (cpyDraggedNode != null)
            {
                return FindExplorerFromControl(cpyDraggedNode.TreeList);
            }

            return null;
        }
    }
}

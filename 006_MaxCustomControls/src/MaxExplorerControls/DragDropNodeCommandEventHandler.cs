/*
 * Runs drag-and-drop commands on tree and viewport drops: the inherited primary NodeCommand is
 * tried first, then the additional commands in the order they were registered. The drag-begin and
 * drag-enter handlers record the source explorer and copy it into every command, so they run
 * before any validity check or execution. Drag-over marks the drop as valid or not and picks a
 * link, unlink or no cursor. Query-continue covers drops into the viewport: while the left button
 * is held it only updates the cursor, and once it is released it executes. Each command gets the
 * target node, and collection commands also get the current selection.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;

using SceneExplorer;
using ExplorerFramework;
using MaxCustomControls;
using MaxCustomControls.Resources;
using MaxCustomControls.SceneExplorerControls;
using ManagedServices;
using MaxMaterialBindings;
using MaxBooleanBindings;
using MaxExplorerBindings;
using CSharpUtilities;

namespace MaxCustomControls.MaxExplorerControls
{
	/// <summary>
	/// Note: Currently, a client control (such as MaterialExplorer, SceneExplorer) register this derived class 
	/// object by interacting with BaseExplorerControl.
	/// 
	/// * Intent is to be able to define arbitrary drag and drop comands.
	/// 
	/// </summary>
	internal class DragDropNodeCommandEventHandler : NodeCommandEventHandler
	{
		/// <summary>
		/// Static, so all handler instances share these cursors; they are built once, from embedded
		/// resources and from the application's custom cursors, when the type is first used.
		/// </summary>
		private static System.Windows.Forms.Cursor	mDragLinkCursor = new System.Windows.Forms.Cursor(new MemoryStream(Resource.draglink));
		private static System.Windows.Forms.Cursor	mDragUnlinkCursor = new System.Windows.Forms.Cursor(new MemoryStream(Resource.dragunlink));
		private static System.Windows.Forms.Cursor	mDragOkCursor = new System.Windows.Forms.Cursor(AppSDK.GetMaxCustomCursor(AppSDK.MaxCustomCursors.DARG_OK_Cursor));
		private static System.Windows.Forms.Cursor	mDragNoCursor = new System.Windows.Forms.Cursor(AppSDK.GetMaxCustomCursor(AppSDK.MaxCustomCursors.DARG_NO_Cursor));

		/// <summary>
		/// Explorer the current drag came from; every command, including ones registered later,
		/// receives this value as its Explorer.
		/// </summary>
		private Explorer sourceExplorer;
		/// <summary>
		/// Order matters: these are tried after the primary command, and the first one that is
		/// valid wins.
		/// </summary>
		private Collection<NodeCommand> mAdditionalCommands = new Collection<NodeCommand>();

		public DragDropNodeCommandEventHandler()
		{
		}

		/// <summary>
		/// HandleNodeEvent is called as default by available drag and drop commands:
		/// MaterialReassignCommand for SceneExplorer (scene material explorer) or
		/// MapReassignCommand for maplevel of MaterialExplorer
		/// </summary>
		public override void HandleNodeEvent(System.Object sender, TraversalNodeEventArgs e)
		{
			// Null when the sender is not a control or has no Explorer among its ancestors.
			Explorer explorer = FindExplorerFromControl(sender as System.Windows.Forms.Control);

			TraversalNode[] nodes = null;
			// The whole selection goes to the command only when the target node is itself
			// selected; a drop on an unselected node passes null, so only that node is affected.
			if ((explorer != null) && (e.Node != null) && explorer.IsNodeSelected(e.Node))
			{
				nodes = explorer.GetSelectedNodes(false, false, false);
			}

			DoDropOnNodes(e.Node, nodes);
		}

		/// <summary>
		/// Note: NodeCommand should override IsValid method to check to see if the current context
		/// is appropriate for the relevant command.
		/// </summary>
		public override void HandleDragOverNode(System.Object sender, TraversalNodeActionQueryEventArgs e)
		{
			// Starts as invalid, so the drop is refused unless some command accepts the node.
			e.ActionIsValid = false;

			if (CanDropOnNode(e.Node))
			{
				e.ActionIsValid = true;

				// Handle different drag cursor when using organize by in Scene Material Explorer
				RichSceneExplorerControl explorer = FindExplorerFromControl(sender as System.Windows.Forms.Control) as RichSceneExplorerControl;

				// In by-layer view, the link cursor appears only when the node's exact type is
				// TraversalLayerBaseNode; a subclass, any other node or an empty spot shows the
				// unlink cursor.
				if ((explorer != null) && (explorer.OrganizeViewBy == ViewType.ByLayer))
				{
					if ((e.Node != null) && e.Node.GetType() == typeof(TraversalLayerBaseNode))
					{
						System.Windows.Forms.Cursor.Current = mDragLinkCursor;
					}
					else
					{
						System.Windows.Forms.Cursor.Current = mDragUnlinkCursor;
					}
				}
				else
				{
					if (e.Node != null)
					{
						// Outside by-layer view, any node shows link; a null node that a command
						// still accepts shows unlink.
						System.Windows.Forms.Cursor.Current = mDragLinkCursor;
					}
					else
					{
						System.Windows.Forms.Cursor.Current = mDragUnlinkCursor;
					}
				}
			}
			else
			{
				System.Windows.Forms.Cursor.Current = mDragNoCursor;
			}
		}

		/// <summary>
		/// Default DragBegin for treelist.
		/// </summary>
		public virtual void HandleBeforeDragNodes(System.Object sender, System.EventArgs e)
		{
			// call explorer walk here?  need to get source explorer
			sourceExplorer = FindExplorerFromControl(sender as System.Windows.Forms.Control);

			// this is the primary command...
			if (NodeCommand != null)
			{
				// The primary command is optional; the loop below still updates the additional
				// commands when it is null.
				NodeCommand.Explorer = sourceExplorer;
			}

			// these are additional commands that can be registered...
			foreach (NodeCommand cmd in mAdditionalCommands)
			{
				cmd.Explorer = sourceExplorer;
			}
		}

		/// <summary>
		/// drag enter onto a treelist
		/// </summary>
		public virtual void HandleDragEnterTreeList(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			// find explorer from source...
			sourceExplorer = FindDragSourceExplorer(e);

			// this is the primary command...
			if (NodeCommand != null)
			{
				// Here the source comes from the drag data rather than the sender, so a drag from
				// another tree list gets that list's explorer, or null if the data holds no
				// TreeListNode.
				NodeCommand.Explorer = sourceExplorer;
			}

			// these are additional commands that can be registered...
			foreach (NodeCommand cmd in mAdditionalCommands)
			{
				cmd.Explorer = sourceExplorer;
			}
		}


        /// <summary>
        /// To prevent display of new material image at drop.
        /// </summary>
        public void HandleCalcNodeDragImageIndex(System.Object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // -1 selects no image, so no node image appears at the drop.
            e.ImageIndex = -1;
        }

		/// <summary>
		/// drag continue over treelist
		/// </summary>
		public virtual void HandleQueryContinueDrag(System.Object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			// Does nothing unless the cursor is over the viewport, leaving tree-list drops to the
			// other handlers.
			if (ExplorerUtilities.GetCursorOverViewport())
			{
				TraversalNode nodeUnderCursor = ExplorerUtilities.GetCursorOverObject();
				if (nodeUnderCursor != null)
				{
					// Left button held means the drag is still hovering and only the cursor
					// changes; any other button state, such as the button released, is taken as
					// the drop.
					if (System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.Left)
					{
						if (this.CanDropOnNode(nodeUnderCursor))
						{
							System.Windows.Forms.Cursor.Current = mDragOkCursor;
						}
						else
						{
							System.Windows.Forms.Cursor.Current = mDragNoCursor;
						}
					}
					else
					{
						TraversalNode[] nodesUnderCursor = null;

						// NOTE: Is checking if node is selected in the scene too costly (also should this part of the command instead)?
						if (ExplorerUtilities.IsNodeSelectedInScene(nodeUnderCursor))
						{
							nodesUnderCursor = ExplorerUtilities.GetSelectedNodesFromScene();	// get current selected nodes from the scene
						}

						this.DoDropOnNodes(nodeUnderCursor, nodesUnderCursor);
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					}
				}
				else
				{
					// Over the viewport but not over any object: show the no-drop cursor.
					System.Windows.Forms.Cursor.Current = mDragNoCursor;
				}
			}
		}

		/// <summary>
		/// Non-default method: Register additional drag drop commands.
		/// </summary>
		public void RegisterAdditionalNodeCommand(NodeCommand cmd)
		{
			// Duplicates are ignored; a new command gets the current source explorer at once, so
			// it matches the commands already registered.
			if (!mAdditionalCommands.Contains(cmd))
			{
				cmd.Explorer = sourceExplorer;
				mAdditionalCommands.Add(cmd);
			}
		}

		/// <summary>
		/// Non-default method: Unregister individual drag drop commands.
		/// </summary>
		public void UnregisterAdditionalNodeCommand(NodeCommand cmd)
		{
			// Removing a command that was never registered does nothing.
			if (mAdditionalCommands.Contains(cmd))
			{
				mAdditionalCommands.Remove(cmd);
			}
		}

		/// <summary>
		/// Non-default method: Unregister all additional drag drop commands.
		/// </summary>
		public void UnregisterAllAdditionalCommands()
		{
			mAdditionalCommands.Clear();
		}

		/// <summary>
		/// Check to see if node is valid from the selected node options (primary or extra options)
		/// </summary>
		private bool CanDropOnNode(TraversalNode node)
		{
			if (NodeCommand != null)
			{
				// Validity is checked by setting Node on each command, so the commands keep the
				// last node they were asked about.
				NodeCommand.Node = node;
				if (NodeCommand.IsValid())
				{
					return true;
				}
			}

			foreach (NodeCommand cmd in mAdditionalCommands)
			{
				cmd.Node = node;
				if (cmd.IsValid())
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Execute the selected valid options (primary or extra options)
		/// </summary>
		private void DoDropOnNodes(TraversalNode node, TraversalNode[] nodes)
		{
			// At most one command runs per drop: if the primary runs, the additional commands are
			// skipped; otherwise only the first valid additional command runs.
			if (!TryToExecuteNodeCommand(this.NodeCommand, node, nodes))
			{
				foreach (NodeCommand cmd in mAdditionalCommands)
				{
					if (TryToExecuteNodeCommand(cmd, node, nodes))
					{
						return;
					}
				}
			}
		}

		/// <summary>
		/// test an individual command to see if it's available
		/// </summary>
		private bool TryToExecuteNodeCommand(NodeCommand cmd, TraversalNode node, TraversalNode[] nodes)
		{
			if (cmd != null)
			{
				cmd.Node = node;

				// Only collection commands take the node array, which may be null.
				if (cmd as NodeCollectionCommand != null)
				{
					((NodeCollectionCommand)cmd).NodeCollection = nodes;
				}

				if (cmd.IsValid())
				{
					ProgressDialog.ExecuteCommand(cmd);
					return true;
				}

				return false;
			}

			return false;
		}

		/// <summary>
		/// Walks up the parent chain until it finds an Explorer.
		/// </summary>
		private Explorer FindExplorerFromControl(System.Windows.Forms.Control ctrl)
		{
			while (ctrl != null)
			{
				if (ctrl is Explorer)
					return ctrl as Explorer;
				ctrl = ctrl.Parent;
			}
			return null;
		}

		private Explorer FindDragSourceExplorer(System.Windows.Forms.DragEventArgs e)
		{
			// Expects the drag data to carry a TreeListNode; anything else gives no source
			// explorer.
			TreeListNode nd = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
			if (nd != null)
			{
				return FindExplorerFromControl(nd.TreeList);
			}
			return null;
		}
	}
}

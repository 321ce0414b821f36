using ExplorerFramework;

namespace MaxCustomControls
{
	internal class SceneExplorerNodeExpandState : NodeDefaultExpandState
	{
		public SceneExplorerNodeExpandState( ExplorerControl explorerControl )
		{
			mExplorerControl = explorerControl;
		}

		/// <summary>
		/// With no explorer, no data, or an unknown ID, the default state decides. A known node is
		/// expanded only if it is the traversal's current root; every other known node is
		/// collapsed.
		/// </summary>
		public override bool IsExpanded( int nodeID )
		{
			bool result = false;

			// Unless the view hasn't been setup yet, or wasn't setup correctly
			// we will actually get a valid DataFacade that has a node with this ID and
			// can proceed to specific logic.
			if( mExplorerControl == null || mExplorerControl.DataFacade == null)
			{
				result = base.IsExpanded(nodeID);
			}
			else
			{
				DataFacade pDataFacade = mExplorerControl.DataFacade;
				TraversalNode pNode = pDataFacade[ nodeID ];

				if( pNode == null )
				{
					result = base.IsExpanded( nodeID );
				}
				else
				{
					// Expand the node if it is the root node
					if( pDataFacade.Traversal != null && pNode == pDataFacade.Traversal.CurrentRootNode )
					{
						result = true;
					}
				}
			}

			return result;
		}

		private ExplorerControl		mExplorerControl;
	}
}

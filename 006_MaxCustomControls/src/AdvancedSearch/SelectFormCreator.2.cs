using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxCustomControls.AdvancedSearch
{
	///<summary>
	/// This class is the wrapper of the SearchForm.
	/// </summary>
	internal sealed class SelectFormCreator
	{
		/// <summary>
		/// Kept so the finish handler can reach the tree after the form closes.
		/// </summary>
		private ExplorerControl mSceneExplorerControl;

		/// <summary>
		/// Initializes a new instance of the <see cref="SelectFormCreator"/> class.
		/// </summary>
		/// <param name="sceneExplorerControl">The scene explorer tree.</param>
		/// <param name="comparisonManager">The comparison control manager used by the search form.</param>
		public SelectFormCreator(ExplorerControl sceneExplorerControl, ComparisonControlManager comparisonManager)
		{

            mSceneExplorerControl = sceneExplorerControl;
			
			// The form reads and searches the explorer's own data facade, so results map directly
			// onto this tree's nodes.
			SearchForm searchForm = new SearchForm(mSceneExplorerControl.DataFacade, comparisonManager);
            // Subscribe before ShowModal; the modal call blocks, so a later subscription would
            // miss the finish event.
            searchForm.SearchFinished += new FinishEventHandler(HandleSearchOK);
            searchForm.ShowModal();
		}

        ///<summary>
        ///This function is used to handle the SearchForm Search finished event.
        ///</summary>
        ///<param name="sender"><see cref="Object"/>Object which fires the event (Actuall it is a instance of SearchForm).</param>
        ///<param name="e"><see cref="FinishEventArgs"/></param>
        private void HandleSearchOK(object sender, FinishEventArgs e)
        { 
            //Get the predicate.
            
			if (e.Predicate != null)
            {                
                //Search the node and select them.
                IList<TraversalNode> searchResult = mSceneExplorerControl.DataFacade.FindAll(e.Predicate);
                // Replaces the current selection with the matches; an empty result leaves nothing
                // selected.
                mSceneExplorerControl.SetSelectedNodes(searchResult);
            }
            else
            {
                ///The predicate is null, which means all the nodes in the scene explorer need to be deselected.
                mSceneExplorerControl.ClearNodeSelection();
            }
        }
	}
}

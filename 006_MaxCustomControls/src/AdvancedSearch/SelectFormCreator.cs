/*
 * Opens the search form over an explorer control's data facade and applies the result to that
 * control. A non-null predicate selects every node it finds, and a null predicate clears the
 * selection.
 */
using ExplorerFramework;

using System.Collections.Generic;

namespace MaxCustomControls.AdvancedSearch
{
    internal sealed class SelectFormCreator
    {
        public SelectFormCreator(ExplorerControl sceneExplorerControl,ComparisonControlManager comparisonManager)
        {
            mSceneExplorerControl = sceneExplorerControl;
            SearchForm form = new SearchForm(mSceneExplorerControl.DataFacade, comparisonManager);
            // The handler is attached before the form is shown, so the search result reaches
            // HandleSearchOK.
            form.SearchFinished += HandleSearchOK;

            form.ShowModal();
       }

        private void HandleSearchOK(object sender, FinishEventArgs e)
        {
            if (e.Predicate != null)
            {
                IList<TraversalNode> selectlist = mSceneExplorerControl.DataFacade.FindAll(e.Predicate);
                
                mSceneExplorerControl.SetSelectedNodes(selectlist);
            }
            else
            {
                mSceneExplorerControl.ClearNodeSelection();
            }
            return;
        }

        private ExplorerControl mSceneExplorerControl;
    }
}

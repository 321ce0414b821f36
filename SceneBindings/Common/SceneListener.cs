/*
 * The bindings' notification listeners: when the host's scene changes, the target data facade runs
 * its traversal again (re-assigning it is how a facade is refreshed). Selection changes leave the
 * rows as they are and are not passed on.
 */
using System;
using ExplorerFramework;
using HostScene;

namespace SceneBindings
{
    internal sealed class SceneListener : IDisposable
    {
        private DataFacade mFacade;
        private Scene mScene;

        public void SetTargetDataFacade(DataFacade facade)
        {
            Unhook();
            mFacade = facade;
            if (facade != null)
            {
                mScene = SceneRows.Scene;
                mScene.Changed += HandleSceneChanged;
            }
        }

        public void Dispose()
        {
            Unhook();
            mFacade = null;
        }

        private void Unhook()
        {
            if (mScene != null)
            {
                mScene.Changed -= HandleSceneChanged;
                mScene = null;
            }
        }

        private void HandleSceneChanged(object sender, SceneChangedEventArgs e)
        {
            if (e.Change != SceneChange.SelectionChanged && mFacade != null)
            {
                mFacade.Traversal = mFacade.Traversal;
            }
        }
    }
}

/*
 * The crease explorer's scene commands and its notification listener.
 */
using System;
using System.Linq;
using ExplorerFramework;
using SceneBindings;

namespace MaxCreaseBindings
{
    /// <summary>Selects in the scene the objects that the selected creases are on.</summary>
    public static class SelectObjectsByCreaseCommand
    {
        public static Command Create() { return new SelectByCrease(); }

        private sealed class SelectByCrease : BindingCommand
        {
            public SelectByCrease() : base("Select Objects by Crease") { }

            public override bool IsValid() { return SelectedRows.Any(IsCreasePredicate.Evaluate); }

            public override void Execute()
            {
                SceneRows.SelectInScene(SelectedRows.OfType<TraversalCreaseBaseNode>().Select(c => c.Crease.Owner).Distinct());
            }
        }
    }

    /// <summary>Selects in the scene the objects whose rows are selected.</summary>
    public static class SelectObjectsInSceneCommand
    {
        public static Command Create() { return new SelectInScene(); }
    }

    /// <summary>Refreshes its data facade when the scene changes.</summary>
    public class SceneCreaseNotificationListener : IDisposable
    {
        private readonly SceneListener mListener = new SceneListener();

        public void SetTargetDataFacade(DataFacade facade) { mListener.SetTargetDataFacade(facade); }

        public void Dispose() { mListener.Dispose(); }
    }
}

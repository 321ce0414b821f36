namespace SceneExplorerView.ModalExplorer
{
using System.Windows;

using ManagedServices;

using ExplorerFramework;

internal class PreSelectNodePredicate
{
  /// <summary>
  /// Holds the raw pointer only; the policy must stay valid while this predicate is used.
  /// </summary>
  private unsafe ModalSceneExplorerConfigurationPolicy* m_policy;

  public unsafe PreSelectNodePredicate(ModalSceneExplorerConfigurationPolicy* policy)
  {
    m_policy = policy;
  }

  /// <summary>
  /// A node starts selected in the modal explorer when its object is selected in the scene.
  /// </summary>
  public bool Evaluate(TraversalNode node)
  {
    return MaxExplorerBindings.ExplorerUtilities.IsNodeSelectedInScene(node);
  }
}
}

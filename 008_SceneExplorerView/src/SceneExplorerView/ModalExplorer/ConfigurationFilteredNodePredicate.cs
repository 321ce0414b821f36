namespace SceneExplorerView.ModalExplorer
{
using System.Windows;

using ManagedServices;
using ExplorerFramework;

internal class ConfigurationFilteredNodePredicate
{
  /// <summary>
  /// Only the pointer is stored, not the policy itself, so the policy must outlive this object.
  /// </summary>
  private unsafe ModalSceneExplorerConfigurationPolicy* m_policy;

  public unsafe ConfigurationFilteredNodePredicate(ModalSceneExplorerConfigurationPolicy* policy)
  {
    m_policy = policy;
  }
}
}

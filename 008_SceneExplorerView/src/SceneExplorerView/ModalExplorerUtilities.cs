namespace SceneExplorerView
{
using System;
using System.Windows;

using MaxCustomControls;

using ExplorerFramework;

using SceneExplorerView.ModalExplorer;

public abstract class ModalExplorerUtilities
{
  /// <summary>
  /// The returned predicate holds the policy pointer, so the policy must remain valid for as long
  /// as the predicate is used.
  /// </summary>
  unsafe public static Predicate<TraversalNode> CreatePreSelectPredicate(ModalSceneExplorerConfigurationPolicy* policy)
  {
    return new Predicate<TraversalNode>(new PreSelectNodePredicate(policy).Evaluate);
  }

  public ModalExplorerUtilities()
  {
  }
}
}

/*
 * A named scene explorer the scene explorer manager (Module1) keeps: its dialog while one is open, and its saved
 * SceneExplorerCustomizationState, which outlives the dialog and is applied when the explorer opens again.
 */
namespace SceneExplorerView
{
  using ExplorerManagement;

  using MaxCustomControls.SceneExplorerControls;

  internal class SceneExplorerInstance : ExplorerInstance
  {
    public SceneExplorerInstance(string name)
    {
      InstanceName = name;
    }

    /// <summary>
    /// True while the instance has a dialog that is open and shown.
    /// </summary>
    public bool InstanceDialogVisible
    {
      get { return InstanceDialog != null && !InstanceDialog.IsDisposed && InstanceDialog.Visible; }
    }

    /// <summary>
    /// The saved state as a scene explorer state; null while none is saved.
    /// </summary>
    public SceneExplorerCustomizationState SceneExplorerState
    {
      get { return InstanceState as SceneExplorerCustomizationState; }
    }
  }
}

namespace SceneExplorerView
{
  using System;

  using CSharpUtilities;

  using ExplorerFramework;
  using ExplorerManagement;

  using MaxCustomControls;
  using MaxCustomControls.SceneExplorerControls;

  internal class ModalSceneExplorerInstance : ExplorerInstance
  {
    public ModalSceneExplorerInstance(ModalSceneExplorerDialog dialog)
    {
      InstanceName = string.Empty;

      InstanceDialog = dialog;
      InstanceState = null;
    }

    public bool DefaultShowFrozenValue
    {
      get { return mDefaultShowFrozenValue; }
      set
      {
        mDefaultShowFrozenValue = value;
        // Any assignment, even of false, marks the frozen setting as coming from the policy;
        // nothing here clears that mark again.
        mIsUsePolicyShowFrozenSetting = true;
      }
    }

    public bool DefaultShowHiddenValue
    {
      get { return mDefaultShowHiddenValue; }
      set
      {
        mDefaultShowHiddenValue = value;
        // Same rule as for frozen: assigning any value marks the hidden setting as supplied by the
        // policy.
        mIsUsePolicyShowHiddenSetting = true;
      }
    }

    /// <summary>
    /// Stays false until DefaultShowFrozenValue is assigned, which lets callers tell an explicit
    /// false apart from the untouched default.
    /// </summary>
    public bool IsUsePolicyShowFrozenSetting
    {
      get { return mIsUsePolicyShowFrozenSetting; }
    }

    public bool IsUsePolicyShowHiddenSetting
    {
      get { return mIsUsePolicyShowHiddenSetting; }
    }

    bool mDefaultShowFrozenValue = false;       //!< A Boolean flag tracking the default show frozen value
    bool mDefaultShowHiddenValue = false;       //!< A Boolean flag tracking the default show hidden value

    bool mIsUsePolicyShowFrozenSetting = false; //!< A Boolean flag tracking if the default show frozen setting passed in from policy
    bool mIsUsePolicyShowHiddenSetting = false; //!< A Boolean flag tracking if the default show hidden setting passed in from policy
  }
}

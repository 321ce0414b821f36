/*
 * The scene explorer manager's own logic, which the manager functions in Module1.cs call and which was lost with
 * their native half: the registry of a manager's named explorer instances, which opens, finds, names uniquely,
 * creates, refreshes and closes them. Names compare without regard to case. An instance stays registered when its
 * dialog closes: its state, recorded when the dialog reports its view modified (as it does on closing), is applied
 * when it opens again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using MaxCustomControls;
using MaxCustomControls.SceneExplorerControls;
using SceneExplorerView;

#pragma warning disable 1591

internal unsafe partial class Module1
{
    /// <summary>The instances of one manager, and those whose view changed since their state was last recorded.</summary>
    private sealed class ExplorerRegistry
    {
        public readonly List<SceneExplorerInstance> Instances = new List<SceneExplorerInstance>();
        public readonly HashSet<SceneExplorerInstance> Modified = new HashSet<SceneExplorerInstance>();
        public readonly HashSet<SceneExplorerInstance> Docked = new HashSet<SceneExplorerInstance>();
    }

    private static readonly Dictionary<IntPtr, ExplorerRegistry> sRegistries = new Dictionary<IntPtr, ExplorerRegistry>();

    /// <summary>The native block standing for the one manager, allocated on first use.</summary>
    private static IntPtr sManager;

    private static ExplorerRegistry RegistryOf(SceneExplorerManager* p)
    {
        ExplorerRegistry registry;
        if (!sRegistries.TryGetValue((IntPtr)p, out registry))
        {
            registry = new ExplorerRegistry();
            sRegistries[(IntPtr)p] = registry;
        }
        return registry;
    }

    private static SceneExplorerInstance FindInstance(SceneExplorerManager* p, string name)
    {
        return RegistryOf(p).Instances.Find(i => string.Equals(i.InstanceName, name, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// The manager: the one the host's notifications and the state refresh act on.
    /// </summary>
    internal static SceneExplorerManager* tv()
    {
        if (sManager == IntPtr.Zero)
        {
            sManager = Marshal.AllocHGlobal(IntPtr.Size);
        }
        return (SceneExplorerManager*)sManager;
    }

    /// <summary>
    /// Opens the named explorer, creating it when no instance has that name: a layer explorer starts from the
    /// default layer layout, any other from the scene explorer's. A dialog not shown gets the instance's saved
    /// state before it shows. A non-zero parent window docks the dialog into that (viewport) window; otherwise it
    /// shows floating. Returns whether the dialog is shown.
    /// </summary>
    internal static bool uw(SceneExplorerManager* p, string anExplorerName, bool aLayerExplorer, int aParentWindow)
    {
        if (string.IsNullOrEmpty(anExplorerName))
        {
            return false;
        }
        SceneExplorerInstance instance = FindInstance(p, anExplorerName) ?? uf(p, anExplorerName);
        if (instance.InstanceState == null && aLayerExplorer)
        {
            instance.InstanceState = new DefaultLayerExplorerCustomizationState();
        }
        if (instance.InstanceDialog == null)
        {
            OpenDialog(p, instance);
        }
        if (!instance.InstanceDialogVisible && instance.InstanceState != null)
        {
            instance.InstanceDialog.LoadState(instance.InstanceState);
        }
        ExplorerRegistry registry = RegistryOf(p);
        if (aParentWindow != 0)
        {
            ParentDialogToWindow(instance.InstanceDialog, (HWND__*)new IntPtr(aParentWindow).ToPointer());
            registry.Docked.Add(instance);
        }
        else
        {
            registry.Docked.Remove(instance);
            instance.InstanceDialog.ShowModeless();
        }
        return instance.InstanceDialogVisible;
    }

    /// <summary>
    /// Finds the instance named by the native string; null when there is none.
    /// </summary>
    internal static SceneExplorerInstance vn(SceneExplorerManager* p, std.o* anExplorerName)
    {
        return FindInstance(p, new string(StdStringCStr(anExplorerName)));
    }

    /// <summary>
    /// Whether the named explorer is docked in a viewport window, where its location is relative to that window.
    /// </summary>
    internal static bool uq(SceneExplorerManager* p, string anExplorerName)
    {
        SceneExplorerInstance instance = FindInstance(p, anExplorerName);
        return instance != null && RegistryOf(p).Docked.Contains(instance);
    }

    /// <summary>
    /// A name no instance has: the requested one when it is free, else the first free one of "name 2", "name 3" ...
    /// An empty request asks for the default "Scene Explorer".
    /// </summary>
    internal static string ue(SceneExplorerManager* p, string aRequestedName)
    {
        string name = string.IsNullOrEmpty(aRequestedName) ? "Scene Explorer" : aRequestedName;
        string unique = name;
        for (int suffix = 2; FindInstance(p, unique) != null; suffix++)
        {
            unique = name + " " + suffix;
        }
        return unique;
    }

    /// <summary>
    /// Creates and registers an instance of that name with a dialog that is not shown yet; it has no saved state.
    /// </summary>
    internal static SceneExplorerInstance uf(SceneExplorerManager* p, string aName)
    {
        SceneExplorerInstance instance = new SceneExplorerInstance(aName);
        RegistryOf(p).Instances.Add(instance);
        OpenDialog(p, instance);
        return instance;
    }

    private static void OpenDialog(SceneExplorerManager* p, SceneExplorerInstance instance)
    {
        IntPtr manager = (IntPtr)p;
        SceneExplorerDialog dialog = new SceneExplorerDialog(instance.InstanceName);
        dialog.ExplorerControl.ViewModified += (sender, e) => RegistryOf((SceneExplorerManager*)manager).Modified.Add(instance);
        dialog.FormClosed += (sender, e) =>
        {
            ExplorerRegistry registry = RegistryOf((SceneExplorerManager*)manager);
            RecordStates(registry, instance);
            if (instance.InstanceDialog == dialog)
            {
                instance.InstanceDialog = null;
                registry.Docked.Remove(instance);
            }
        };
        instance.InstanceDialog = dialog;
    }

    /// <summary>
    /// Records the state of each explorer whose view changed into its InstanceState (all of them when only is null).
    /// </summary>
    private static void RecordStates(ExplorerRegistry registry, SceneExplorerInstance only)
    {
        foreach (SceneExplorerInstance instance in new List<SceneExplorerInstance>(registry.Modified))
        {
            if (only != null && instance != only)
            {
                continue;
            }
            registry.Modified.Remove(instance);
            ICustomizationState state = instance.InstanceDialog == null ? null : instance.InstanceDialog.SaveState();
            if (state != null)
            {
                instance.InstanceState = state;
            }
        }
    }

    /// <summary>
    /// Refreshes the saved states: each explorer whose view changed has its state recorded.
    /// </summary>
    internal static void tj()
    {
        RecordStates(RegistryOf(tv()), null);
    }

    /// <summary>
    /// System notification, first step: records the state of every open explorer.
    /// </summary>
    internal static void vr(SceneExplorerManager* p)
    {
        ExplorerRegistry registry = RegistryOf(p);
        foreach (SceneExplorerInstance instance in registry.Instances)
        {
            if (instance.InstanceDialogVisible)
            {
                registry.Modified.Add(instance);
            }
        }
        RecordStates(registry, null);
    }

    /// <summary>
    /// System notification, second step: every open explorer lists the scene anew.
    /// </summary>
    internal static void vf(SceneExplorerManager* p)
    {
        foreach (SceneExplorerInstance instance in RegistryOf(p).Instances)
        {
            if (instance.InstanceDialogVisible)
            {
                ExplorerFramework.DataFacade facade = instance.InstanceDialog.ExplorerControl.DataFacade;
                facade.Traversal = facade.Traversal;
            }
        }
    }

    /// <summary>
    /// System notification, last step: every open explorer gets its recorded layout back.
    /// </summary>
    internal static void vg(SceneExplorerManager* p)
    {
        foreach (SceneExplorerInstance instance in RegistryOf(p).Instances)
        {
            if (instance.InstanceDialogVisible && instance.InstanceState != null)
            {
                instance.InstanceDialog.ExplorerControl.LoadState(instance.InstanceState);
            }
        }
    }

    /// <summary>
    /// Shutdown: closes every open explorer, which records its state, and releases the dialogs not shown.
    /// </summary>
    internal static void vx(SceneExplorerManager* p)
    {
        foreach (SceneExplorerInstance instance in new List<SceneExplorerInstance>(RegistryOf(p).Instances))
        {
            if (instance.InstanceDialogVisible)
            {
                instance.InstanceDialog.Close();
            }
            else if (instance.InstanceDialog != null)
            {
                instance.InstanceDialog.Dispose();
                instance.InstanceDialog = null;
            }
        }
    }
}

#pragma warning restore 1591

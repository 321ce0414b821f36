// Stand-in for the host's calls into the Material Explorer plug-in (007): the host creates the plug-in's
// function-published interface "materialExplorerMgr" and calls Invoke with an ACTIONS id and the arguments its
// script or scene file code would pass; the scene reset notification goes to the plug-in's reset procedure.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Max;
using HostScene;

namespace Host
{
	public static partial class Commands
	{
		private static IMaterialExplorerManager sMaterialExplorerManager;

		private static readonly bool sMtlExpShow = Add("mtlexp-show", "opens the Material Explorer", args => InvokeMaterialExplorer(ACTIONS.SHOW_MATERIALEXPLORER));
		private static readonly bool sMtlExpClose = Add("mtlexp-close", "closes the Material Explorer", args => InvokeMaterialExplorer(ACTIONS.CLOSE_MATERIALEXPLORER));
		private static readonly bool sMtlExpInViewport = Add("mtlexp-inviewport", "is the Material Explorer in a viewport?", args => InvokeMaterialExplorer(ACTIONS.IS_MATERIALEXPLORER_INVIEWPORT));
		private static readonly bool sMtlExpIsOpen = Add("mtlexp-isopen", "is the Material Explorer open?", args => InvokeMaterialExplorer(ACTIONS.IS_MATERIALEXPLORER_OPEN));
		private static readonly bool sMtlExpSave = Add("mtlexp-save", "<file>: saves the Material Explorer's layout to a file",
			args => InvokeMaterialExplorer(ACTIONS.SAVE_MATERIALEXPLORER, FPValue.Create(args.Count > 0 ? args[0] : "")));
		private static readonly bool sMtlExpLoad = Add("mtlexp-load", "<file>: loads the Material Explorer's layout from a file",
			args => InvokeMaterialExplorer(ACTIONS.LOAD_MATERIALEXPLORER, FPValue.Create(args.Count > 0 ? args[0] : "")));
		private static readonly bool sMtlExpSaveScene = Add("mtlexp-savescene", "<file>: saves the Material Explorer's part of a scene file", SaveMaterialExplorerScene);
		private static readonly bool sMtlExpLoadScene = Add("mtlexp-loadscene", "<file>: loads the Material Explorer's part of a scene file", LoadMaterialExplorerScene);
		private static readonly bool sMtlExpDADMgr = Add("mtlexp-dadmgr", "[hwnd]: the drag-and-drop manager of a window (default: the topmost open window)", MaterialExplorerDADMgr);
		private static readonly bool sMtlExpRefresh = Add("mtlexp-refresh", "refreshes the Material Explorer", args => InvokeMaterialExplorer(ACTIONS.REFRESH_MATERIALEXPLORER));
		private static readonly bool sMtlExpReset = Add("mtlexp-reset", "resets the scene (File > Reset) and notifies the Material Explorer", ResetSceneForMaterialExplorer);

		/// <summary>The plug-in's function-published interface, created on first use as the host registers it.</summary>
		private static IMaterialExplorerManager MaterialExplorerManager
		{
			get
			{
				if (sMaterialExplorerManager == null)
				{
					Type type = PluginType("MaterialExplorerView.FPMaterialExplorerManager", "MaterialExplorerView");
					sMaterialExplorerManager = (IMaterialExplorerManager)Activator.CreateInstance(type, true);
					FPInterfaceDesc desc = sMaterialExplorerManager.GetDesc();
					Console.WriteLine("interface {0} \"{1}\" {2}", desc.InternalName, desc.LocalName, desc.ID);
				}
				return sMaterialExplorerManager;
			}
		}

		private static bool InvokeMaterialExplorer(ACTIONS id, params FPValue[] args)
		{
			FPValue result = MaterialExplorerManager.Invoke(id, new LongPtr(args), new LongPtr());
			Console.WriteLine("{0} -> {1}", id, result);
			return true;
		}

		private static bool SaveMaterialExplorerScene(IList<string> args)
		{
			using (FileStream stream = new FileStream(args[0], FileMode.Create))
			{
				InvokeMaterialExplorer(ACTIONS.SAVE_MATERIALEXPLORER_TO_FILE, FPValue.Create(new ISave(stream)));
				Console.WriteLine("{0}: {1} bytes", args[0], stream.Length);
			}
			return true;
		}

		private static bool LoadMaterialExplorerScene(IList<string> args)
		{
			using (FileStream stream = new FileStream(args[0], FileMode.Open, FileAccess.Read))
			{
				return InvokeMaterialExplorer(ACTIONS.LOAD_MATERIALEXPLORER_FROM_FILE, FPValue.Create(new ILoad(stream)));
			}
		}

		private static bool MaterialExplorerDADMgr(IList<string> args)
		{
			int hwnd;
			if (args.Count > 0)
				hwnd = int.Parse(args[0]);
			else
			{
				Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Program.MainForm && f.Visible);
				hwnd = form == null ? 0 : form.Handle.ToInt32();
				Console.WriteLine("window {0} \"{1}\"", hwnd, form == null ? "" : form.Text);
			}
			FPValue result = MaterialExplorerManager.Invoke(ACTIONS.GET_MATERIALEXPLORER_CCONTAINER, new LongPtr(FPValue.Create(hwnd)), new LongPtr());
			DADMgr manager = result.r as DADMgr;
			Console.WriteLine("{0} -> {1}{2}", ACTIONS.GET_MATERIALEXPLORER_CCONTAINER, result,
				manager == null ? "" : string.Format(" (CanDrag {0})", manager.CanDrag()));
			return true;
		}

		private static bool ResetSceneForMaterialExplorer(IList<string> args)
		{
			// Here a new, empty scene stands in for File > Reset, and the plug-in's procedure is
			// called directly. The host's own reset also clears the rest of its state. It sends
			// its reset notifications through its notification system to every registered
			// procedure, not to this one alone.
			Scene.Current = new Scene();
			Type notify = PluginType("MaterialExplorerView.MaterialExplorerNotify", "MaterialExplorerView");
			notify.GetMethod("ResetNotifyProc", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { IntPtr.Zero, new INotifyInfo() });
			Console.WriteLine("scene reset; Material Explorer notified");
			return true;
		}
	}
}

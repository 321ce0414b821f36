using System;
using System.Runtime.InteropServices;
using Autodesk.Max;
using ManagedServices;
using MaxCustomControls;

using Path = MaxSDK.Util.Path;

namespace MaterialExplorerView
{
	/// <summary>
	/// FPMaterialExplorerManager
	/// </summary>
	internal partial class FPMaterialExplorerManager : IMaterialExplorerManager
	{
		private static FPInterfaceDesc desc;

		public FPInterfaceDesc Desc {
			get {
				// The descriptor is built once on first use and shared by every instance through
				// the static field.
				if (desc == null) {
					desc = new FPInterfaceDesc(Autodesk.Max.InterfaceIDs.MaterialExplorerManager);
					desc.InternalName = "materialExplorerMgr";
					desc.LocalName = GlobalInterface.Instance.GetString(GlobalInterface.IDS_MAX_MATERIALEXPLORER);
					desc.Flags = 0;
				}

				return desc;
			}
		}

		public FPInterfaceDesc GetDesc()
		{
			return Desc;
		}

		public void LifetimeControl()
		{
			// The descriptor is never released, so it outlives any single caller.
			Desc.NoRelease();
		}

		public bool OpenMaterialExplorer()
		{
			return MaterialExplorerManager.GetManager().OpenMaterialExplorer();
		}

		public bool CloseMaterialExplorer()
		{
			// Closing is refused while the panel lives in a viewport, so false means either docked
			// or the close failed.
			bool closed = false;
			MaterialExplorerManager manager = MaterialExplorerManager.GetManager();
			if (!manager.IsMaterialExplorerInViewport())
				closed = manager.CloseMaterialExplorer();
			return closed;
		}

		public bool IsMaterialExplorerOpen()
		{
			return MaterialExplorerManager.GetManager().IsMaterialExplorerOpen();
		}

		public bool SaveMaterialExplorer(Path configFilePath)
		{
			return MaterialExplorerManager.GetManager().SaveMaterialExplorer(configFilePath);
		}

		public bool LoadMaterialExplorer(Path configFilePath)
		{
			return MaterialExplorerManager.GetManager().LoadMaterialExplorer(configFilePath);
		}

		public IOResult SaveMaterialExplorerToFile(ISave iSave)
		{
			return MaterialExplorerManager.GetManager().SaveMaterialExplorerToFile(iSave);
		}

		public IOResult LoadMaterialExplorerFromFile(ILoad iLoad)
		{
			return MaterialExplorerManager.GetManager().LoadMaterialExplorerFromFile(iLoad);
		}

		public DADMgr GetMaterialExplorerDADMgr(IntPtr hwnd)
		{
			return MaterialExplorerManager.GetManager().GetMaterialExplorerDADMgr(hwnd);
		}

		public void RefreshUI()
		{
			MaterialExplorerManager.GetManager().RefreshUI();
		}

		public FPValue Invoke(ACTIONS id, LongPtr arg_list, LongPtr res)
		{
			switch (id)
			{
				case ACTIONS.SHOW_MATERIALEXPLORER:
					return FPValue.Create(OpenMaterialExplorer());
				case ACTIONS.CLOSE_MATERIALEXPLORER:
					// A panel hosted in a viewport is never closed from script; the call reports
					// false instead, matching CloseMaterialExplorer.
					return IsMaterialExplorerInViewport() ? FPValue.Create(false) : FPValue.Create(CloseMaterialExplorer());
				case ACTIONS.IS_MATERIALEXPLORER_INVIEWPORT:
					return FPValue.Create(IsMaterialExplorerInViewport());
				case ACTIONS.IS_MATERIALEXPLORER_OPEN:
					return FPValue.Create(IsMaterialExplorerOpen());
				case ACTIONS.SAVE_MATERIALEXPLORER:
				{
					string path = arg_list.GetAt(0).s;
					// The result defaults to false, so a null or empty path returns false without
					// touching the manager.
					using (FPValue tmp = FPValue.Create(false))
					{
						if (!string.IsNullOrEmpty(path))
						{
							Path tmpPath = Path.Create();
							tmpPath.SetValClone(path);
							tmp.Set(SaveMaterialExplorer(tmpPath));
							// The native path is disposed here, after the save call has finished
							// with it.
							tmpPath.Dispose();
						}

						// A new value is built from tmp because tmp itself is disposed when the
						// using block ends.
						return FPValue.Create(tmp);
					}
				}
				case ACTIONS.LOAD_MATERIALEXPLORER:
				{
					string path = arg_list.GetAt(0).s;
					using (FPValue tmp = FPValue.Create(false))
					{
						if (!string.IsNullOrEmpty(path))
						{
							Path tmpPath = Path.Create();
							tmpPath.SetValClone(path);
							tmp.Set(LoadMaterialExplorer(tmpPath));
							tmpPath.Dispose();
						}

						return FPValue.Create(tmp);
					}
				}
				case ACTIONS.SAVE_MATERIALEXPLORER_TO_FILE:
				{
					// A missing or wrong-typed first argument yields IOResult.ERROR rather than an
					// exception.
					ISave save = arg_list.GetAt(0).r as ISave;
					if (save != null)
						return FPValue.Create(SaveMaterialExplorerToFile(save));
					return FPValue.Create(IOResult.ERROR);
				}

				case ACTIONS.LOAD_MATERIALEXPLORER_FROM_FILE:
				{
					ILoad load = arg_list.GetAt(0).r as ILoad;
					if (load != null)
						return FPValue.Create(LoadMaterialExplorerFromFile(load));
					return FPValue.Create(IOResult.ERROR);
				}

				case ACTIONS.GET_MATERIALEXPLORER_CCONTAINER:
					// The first argument carries the window handle as an integer and is wrapped in
					// an IntPtr for the manager.
					return FPValue.Create(GetMaterialExplorerDADMgr(new System.IntPtr(arg_list.GetAt(0).i)));
				case ACTIONS.REFRESH_MATERIALEXPLORER:
					RefreshUI();
					return FPValue.Create();
				// Unknown action ids return an empty value instead of failing.
				default:
					return FPValue.Create();
			}
		}
	}
	
	/// <summary>
	/// MaterialExplorerDADMgr - DADMgr to drag and drop tasks to/from Material Explorer
	/// </summary>
	internal class MaterialExplorerDADMgr : DADMgr
    {
		public override int DragAndDrop(IntPtr hwnd, IPoint3 p, uint type)
        {
			return 0;
		}

        public override int CanDrag()
        {
            return 8;
        }
    }

	/// <summary>
	/// MaterialExplorerExtendedViewport - hosts the Material Explorer in an extended viewport
	/// </summary>
	internal class MaterialExplorerExtendedViewport : ViewWindow
	{
		private const int GWL_STYLE = -16;
		private const int WS_POPUP = unchecked((int)0x80000000);
		private const int WS_CHILD = 0x40000000;

		[DllImport("user32.dll")]
		private static extern bool IsWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

		[DllImport("user32.dll")]
		private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

		[DllImport("user32.dll")]
		private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

		public override void DestroyViewWindow(IntPtr hWnd)
		{
			MaterialExplorerManager manager = MaterialExplorerManager.GetManager();
			// Only the window that actually holds the panel closes it; other view windows of this
			// type leave it alone.
			if (null != manager && manager.GetMaterialExplorerHWND() == hWnd)
				manager.CloseMaterialExplorer();
		}

		public override int CanCreate()
		{
			MaterialExplorerManager manager = MaterialExplorerManager.GetManager();
			// Only one viewport may host the panel; creation is offered only while it is not
			// already docked.
			if (null != manager && !manager.IsMaterialExplorerInViewport())
				return 1;
			return 0;
		}

		public override int NumberCanCreate()
		{
			return 1;
		}

		public static void ShowInViewport(ExplorerContainer dialog, IntPtr hParentWnd, int posX, int posY, int width, int height)
		{
			// A dialog already hosted in an extended viewport is left where it is.
			if (!AppSDK.IsExtendedViewport(dialog.Handle))
			{
				IntPtr hWnd = dialog.Handle;
				if (IsWindow(hParentWnd))
				{
					// The child style is set before showing and reparenting so the dialog is not
					// shown with its previous frame first.
					SetWindowLong(hWnd, GWL_STYLE, WS_CHILD);
					dialog.ShowModeless();
					SetParent(hWnd, hParentWnd);
					// Position and size are relative to the new parent's client area once
					// SetParent has run.
					MoveWindow(hWnd, posX, posY, width, height, true);
				}
			}
		}
	}

	/// <summary>
	/// Resets the Material Explorer when notified.
	/// </summary>
	internal static class MaterialExplorerNotify
	{
		public static void ResetNotifyProc(IntPtr param, INotifyInfo info)
		{
			// Any scene reset notification clears the panel; the parameter and info are not read.
			MaterialExplorerManager.GetManager().ResetMaterialExplorer();
		}
	}
}

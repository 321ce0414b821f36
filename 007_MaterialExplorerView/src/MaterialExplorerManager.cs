using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Autodesk.Max;
using ExplorerFramework;
using ManagedServices;
using MaxCustomControls;
using MaxCustomControls.MaterialExplorerControls;

using Path = MaxSDK.Util.Path;

namespace MaterialExplorerView
{
	/// <summary>
	/// Owns the one Material Explorer dialog: opens and closes it, keeps its layout while it is closed, saves and
	/// loads that layout to a layout file or with the host's scene file, refreshes it and resets it.
	/// </summary>
	/// <remarks>
	/// A layout is the dialog's customization state tree, written as INI text: one section per state, named by the
	/// path of state names from the root ("MaterialExplorerStates/SceneMaterialExplorer"), holding the state's
	/// properties as key=value lines. In the scene file the same text is one chunk.
	/// </remarks>
	internal class MaterialExplorerManager
	{
		/// <summary>Id of the scene file chunk that holds the layout.</summary>
		internal const ushort LayoutChunkID = 0x0100;

		private static MaterialExplorerManager sManager;

		private readonly MaterialExplorerDADMgr mDADMgr = new MaterialExplorerDADMgr();
		private MaterialExplorerDialog mDialog;

		/// <summary>The layout the dialog opens with; null for the dialog's default layout.</summary>
		private ICustomizationState mState;

		public static MaterialExplorerManager GetManager()
		{
			return sManager ?? (sManager = new MaterialExplorerManager());
		}

		/// <summary>Shows the dialog, creating it with the kept layout when it is not open; true once it shows.</summary>
		public bool OpenMaterialExplorer()
		{
			if (mDialog == null)
			{
				mDialog = new MaterialExplorerDialog();
				if (mState != null)
					mDialog.LoadState(mState);
				mDialog.FormClosing += HandleDialogClosing;
				mDialog.FormClosed += HandleDialogClosed;
			}
			mDialog.ShowModeless();
			return IsMaterialExplorerOpen();
		}

		/// <summary>Closes the dialog, keeping its layout for the next open; false when it was not open.</summary>
		public bool CloseMaterialExplorer()
		{
			if (!IsMaterialExplorerOpen())
				return false;
			mDialog.Close();
			return mDialog == null;
		}

		public bool IsMaterialExplorerOpen()
		{
			return mDialog != null && mDialog.Visible;
		}

		public bool IsMaterialExplorerInViewport()
		{
			return IsMaterialExplorerOpen() && AppSDK.IsExtendedViewport(mDialog.Handle);
		}

		/// <summary>The dialog's window; zero when it is not open.</summary>
		public IntPtr GetMaterialExplorerHWND()
		{
			return IsMaterialExplorerOpen() ? mDialog.Handle : IntPtr.Zero;
		}

		/// <summary>The drag-and-drop manager of <paramref name="hwnd"/> when it is the dialog or a window in it; else null.</summary>
		public DADMgr GetMaterialExplorerDADMgr(IntPtr hwnd)
		{
			if (!IsMaterialExplorerOpen())
				return null;
			Control control = Control.FromChildHandle(hwnd);
			return control != null && control.FindForm() == mDialog ? mDADMgr : null;
		}

		/// <summary>Writes the current layout to the layout file <paramref name="configFilePath"/>.</summary>
		public bool SaveMaterialExplorer(Path configFilePath)
		{
			try
			{
				File.WriteAllText(configFilePath.GetCStr(), WriteLayout(CurrentState()));
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		/// <summary>Reads the layout file <paramref name="configFilePath"/> and applies it (to the open dialog, or to the next one).</summary>
		public bool LoadMaterialExplorer(Path configFilePath)
		{
			string text;
			try
			{
				text = File.ReadAllText(configFilePath.GetCStr());
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
			return ApplyState(ReadLayout(text));
		}

		/// <summary>Writes the current layout as a chunk of the scene file being saved.</summary>
		public IOResult SaveMaterialExplorerToFile(ISave iSave)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(WriteLayout(CurrentState()));
			int written;
			iSave.BeginChunk(LayoutChunkID);
			IOResult result = iSave.Write(bytes, bytes.Length, out written);
			iSave.EndChunk();
			return result;
		}

		/// <summary>Reads the layout chunk of the scene file being loaded and applies it; a scene without one leaves the layout as it is.</summary>
		public IOResult LoadMaterialExplorerFromFile(ILoad iLoad)
		{
			while (iLoad.OpenChunk() == IOResult.OK)
			{
				if (iLoad.CurChunkID() == LayoutChunkID)
				{
					byte[] bytes = new byte[iLoad.CurChunkLength()];
					int read;
					IOResult result = iLoad.Read(bytes, bytes.Length, out read);
					iLoad.CloseChunk();
					if (result != IOResult.OK)
						return result;
					return ApplyState(ReadLayout(Encoding.UTF8.GetString(bytes))) ? IOResult.OK : IOResult.ERROR;
				}
				iLoad.CloseChunk();
			}
			return IOResult.OK;
		}

		/// <summary>Walks the scene again in every explorer of the open dialog and repaints it.</summary>
		public void RefreshUI()
		{
			if (!IsMaterialExplorerOpen())
				return;
			foreach (ExplorerControl explorer in ExplorerControls(mDialog))
			{
				DataFacade facade = explorer.DataFacade;
				if (facade != null)
					facade.Traversal = facade.Traversal;
			}
			mDialog.Refresh();
		}

		/// <summary>After a scene reset: back to the default layout; an open dialog is built again on the new scene.</summary>
		public void ResetMaterialExplorer()
		{
			bool open = CloseMaterialExplorer();
			mState = null;
			if (open)
				OpenMaterialExplorer();
		}

		private void HandleDialogClosing(object sender, FormClosingEventArgs e)
		{
			if (!e.Cancel)
				mState = mDialog.SaveState();
		}

		private void HandleDialogClosed(object sender, FormClosedEventArgs e)
		{
			mDialog.FormClosing -= HandleDialogClosing;
			mDialog.FormClosed -= HandleDialogClosed;
			mDialog = null;
		}

		private ICustomizationState CurrentState()
		{
			if (IsMaterialExplorerOpen())
				return mDialog.SaveState();
			return mState ?? new DefaultMaterialExplorerCustomizationState();
		}

		private bool ApplyState(ICustomizationState state)
		{
			if (state == null)
				return false;
			if (mDialog != null && !mDialog.LoadState(state))
				return false;
			mState = state;
			return true;
		}

		private static IEnumerable<ExplorerControl> ExplorerControls(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				ExplorerControl explorer = control as ExplorerControl;
				if (explorer != null)
					yield return explorer;
				else
				{
					foreach (ExplorerControl inner in ExplorerControls(control))
						yield return inner;
				}
			}
		}

		#region Layout text

		private static string WriteLayout(ICustomizationState state)
		{
			StringBuilder text = new StringBuilder();
			WriteSection(text, state, state.StateName);
			return text.ToString();
		}

		private static void WriteSection(StringBuilder text, ICustomizationState state, string section)
		{
			text.Append('[').Append(section).AppendLine("]");
			Dictionary<string, string> properties = state.SaveProperties();
			if (properties != null)
			{
				foreach (KeyValuePair<string, string> property in properties)
					text.Append(property.Key).Append('=').AppendLine(property.Value);
			}
			text.AppendLine();
			for (int i = 0; i < state.ChildrenCount; i++)
			{
				ICustomizationState child = state.GetChildByIndex(i);
				WriteSection(text, child, section + "/" + child.StateName);
			}
		}

		/// <summary>
		/// The layout the text holds: the default layout with the text's values over it. The first section is the
		/// root state; null when the text holds no section.
		/// </summary>
		private static ICustomizationState ReadLayout(string text)
		{
			Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();
			string root = null;
			Dictionary<string, string> current = null;
			foreach (string rawLine in text.Split('\n'))
			{
				string line = rawLine.TrimEnd('\r');
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					string name = line.Substring(1, line.Length - 2);
					root = root ?? name;
					sections[name] = current = new Dictionary<string, string>();
				}
				else if (current != null && line.IndexOf('=') > 0)
				{
					int separator = line.IndexOf('=');
					current[line.Substring(0, separator)] = line.Substring(separator + 1);
				}
			}
			if (root == null)
				return null;
			ICustomizationState state = new DefaultMaterialExplorerCustomizationState();
			LoadSection(state, root, sections);
			return state;
		}

		private static void LoadSection(ICustomizationState state, string section, Dictionary<string, Dictionary<string, string>> sections)
		{
			Dictionary<string, string> properties;
			if (sections.TryGetValue(section, out properties))
				state.LoadProperties(properties);
			for (int i = 0; i < state.ChildrenCount; i++)
			{
				ICustomizationState child = state.GetChildByIndex(i);
				LoadSection(child, section + "/" + child.StateName, sections);
			}
		}

		#endregion
	}
}

// Stand-in for the host's native scene explorer manager callers: commands that call the Scene Explorer plug-in's
// manager functions (SceneExplorerView's Module1) as the native side does, passing the manager, a std::string and a
// Path built through the native stand-in (the plug-in's own extern declarations), and print what they return.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Host
{
	public static partial class Commands
	{
		private static readonly bool sExplorerShow = Add("explorer-show", "<name>: opens the named Scene Explorer (ShowExplorer)",
			args => Print(CallWithName("ShowExplorer", args[0])));
		private static readonly bool sExplorerClose = Add("explorer-close", "<name>: closes its dialog (CloseInstanceDialog)",
			args => Print(CallManager("CloseInstanceDialog", FindExplorer(args[0])) ?? "closed"));
		private static readonly bool sExplorerMove = Add("explorer-move", "<name> <x> <y>: moves it (SetExplorerLocation)",
			args => Print(CallWithName("SetExplorerLocation", args[0], int.Parse(args[1]), int.Parse(args[2]))));
		private static readonly bool sExplorerColumns = Add("explorer-columns", "<name> <column>...: sets its visible columns (SetVisibleColumns)",
			args => Print(CallManager("SetVisibleColumns", FindExplorer(args[0]), args.Skip(1).ToArray()) ?? "set"));
		private static readonly bool sExplorerSave = Add("explorer-save", "<name> <file>: saves its layout to an INI file (SaveInstanceState)",
			args => Print(CallWithPath("SaveInstanceState", FindExplorer(args[0]), args[1])));
		private static readonly bool sExplorerLoad = Add("explorer-load", "<name> <file>: loads its layout from an INI file (LoadInstanceState)",
			args => Print(CallWithPath("LoadInstanceState", FindExplorer(args[0]), args[1])));
		private static readonly bool sExplorerCreate = Add("explorer-create", "<file>: opens a new explorer from a saved layout (CreateInstanceFromState)",
			CreateExplorerFromFile);
		private static readonly bool sExplorerNotify = Add("explorer-notify", "system|shutdown: sends the manager the system or shutdown notification",
			args => Print(Invoke(args[0] == "shutdown" ? "HandleShutdownNotification" : "HandleSystemNotification", IntPtr.Zero, IntPtr.Zero) ?? "sent"));
		private static readonly bool sExplorerRows = Add("explorer-rows", "<name>: prints the rows its dialog lists",
			PrintExplorerRows);
		private static readonly bool sExplorerClick = Add("explorer-click", "<name> <menu item> [<entry>...]: clicks a menu item of its dialog, as a user would; "
			+ "a window it opens gets the entries, then is closed: a column chooser's entries to toggle, or the advanced filter's "
			+ "conditions \"<column>|<comparison>|<value>[|<value>]\" and all|any (then OK)",
			ClickExplorerMenuItem);

		/// <summary>The host's own windows the explorers ask for (the track view ...): the stand-in prints each request.</summary>
		private static readonly bool sHostRequests = PrintHostRequests();

		private static bool PrintHostRequests()
		{
			HostScene.HostRequests.Requested += (sender, e) => Console.WriteLine("host: {0}", e.Request);
			return true;
		}

		private static Type sModule1;

		/// <summary>The plug-in's Module1, where the native side reaches the manager functions.</summary>
		private static Type Module1
		{
			get
			{
				if (sModule1 == null)
				{
					Assembly plugin = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "SceneExplorerView");
					if (plugin == null)
						throw new InvalidOperationException("the SceneExplorerView plug-in is not loaded");
					sModule1 = plugin.GetType("Module1", true);
				}
				return sModule1;
			}
		}

		private static MethodInfo Method(string name, Type secondParameter = null)
		{
			return Module1.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				.First(m => m.Name == name && (secondParameter == null || (m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType == secondParameter)));
		}

		/// <summary>Calls a Module1 function; pointer arguments go as IntPtr (Mono's reflection takes them so) and come
		/// back as IntPtr.</summary>
		private static unsafe object Invoke(string name, params object[] args)
		{
			MethodInfo method = Method(name, name.EndsWith("Construct") ? typeof(sbyte*) : null);
			object result = method.Invoke(null, args);
			return result is Pointer ? (object)new IntPtr(Pointer.Unbox(result)) : result;
		}

		private static object CallManager(string name, params object[] args)
		{
			return Invoke(name, new object[] { Invoke("tv") }.Concat(args).ToArray());
		}

		/// <summary>Builds a native object (std::string or Path) in native storage with the stand-in's constructor,
		/// runs the call with it, and destroys it.</summary>
		private static object WithNative(string kind, string text, Func<IntPtr, object> call)
		{
			IntPtr native = Marshal.AllocHGlobal(32); // the stand-in's std::string and Path fit in 32 bytes
			IntPtr chars = Marshal.StringToHGlobalAnsi(text);
			try
			{
				Invoke(kind + "Construct", native, chars);
				try
				{
					return call(native);
				}
				finally
				{
					Invoke(kind + "Destroy", native);
				}
			}
			finally
			{
				Marshal.FreeHGlobal(chars);
				Marshal.FreeHGlobal(native);
			}
		}

		private static object CallWithName(string name, string explorerName, params object[] more)
		{
			return WithNative("StdString", explorerName, s => CallManager(name, new object[] { s }.Concat(more).ToArray()));
		}

		private static object CallWithPath(string name, object instance, string file)
		{
			return WithNative("Path", Path.GetFullPath(file), p => CallManager(name, instance, p));
		}

		/// <summary>The instance the manager keeps under that name (the native side holds it in a GC root).</summary>
		private static object FindExplorer(string name)
		{
			object instance = CallWithName("vn", name);
			if (instance == null)
				Console.WriteLine("no explorer named '{0}'", name);
			return instance;
		}

		/// <summary>Reads a saved layout with the plug-in's INI reader, as the manager's native side reads its saved
		/// explorers, and hands it to CreateInstanceFromState.</summary>
		private static bool CreateExplorerFromFile(IList<string> args)
		{
			Assembly controls = Assembly.Load("MaxCustomControls");
			object state = Activator.CreateInstance(controls.GetType("MaxCustomControls.SceneExplorerControls.SceneExplorerCustomizationState", true));
			if (!ExplorerIO("ReadCustomizationState", args[0], state))
				return Print("cannot read " + args[0]);
			object instance = CallManager("CreateInstanceFromState", state);
			return Print(instance == null ? null : instance.GetType().GetProperty("InstanceName").GetValue(instance, null));
		}

		private static Form ExplorerDialog(string name)
		{
			object instance = FindExplorer(name);
			return instance == null ? null : (Form)instance.GetType().GetProperty("InstanceDialog").GetValue(instance, null);
		}

		private static bool PrintExplorerRows(IList<string> args)
		{
			Form dialog = ExplorerDialog(args[0]);
			if (dialog == null)
				return Print("no dialog");
			object control = dialog.GetType().GetProperty("ExplorerControl").GetValue(dialog, null);
			object facade = control.GetType().GetProperty("DataFacade").GetValue(control, null);
			System.ComponentModel.PropertyDescriptorCollection columns = ((System.ComponentModel.ITypedList)facade).GetItemProperties(null);
			System.Collections.IList rows = (System.Collections.IList)facade;
			MethodInfo isSelected = control.GetType().GetMethod("IsNodeSelected");
			foreach (object row in rows)
			{
				Console.WriteLine("  {0}{1}", string.Join(" | ", columns.Cast<System.ComponentModel.PropertyDescriptor>()
					.Where(c => c.Name != "NodeKey" && c.Name != "ParentNodeKey").Select(c => c.Name + "=" + c.GetValue(row))),
					(bool)isSelected.Invoke(control, new[] { row }) ? " (selected)" : "");
			}
			return Print(rows.Count + " rows");
		}

		private static bool ClickExplorerMenuItem(IList<string> args)
		{
			Form dialog = ExplorerDialog(args[0]);
			List<ToolStripMenuItem> items = dialog == null || dialog.MainMenuStrip == null ? new List<ToolStripMenuItem>() : dialog.MainMenuStrip.Items
				.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).ToList();
			ToolStripMenuItem item = items.FirstOrDefault(i => i.Text.Replace("&", "") == args[1]);
			if (item == null)
				return Print("no menu item '" + args[1] + "'; the items: " + string.Join(", ", items.Select(i => i.Text.Replace("&", ""))));
			ClickThroughModalWindows(item.PerformClick, args.Skip(2).ToList());
			return Print("clicked" + (item.Checked ? " (checked)" : ""));
		}
	}
}

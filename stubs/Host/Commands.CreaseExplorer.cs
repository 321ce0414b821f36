// Stand-in for the host's action that opens the Crease Explorer (MaxCustomControls' CreaseExplorerDialog) over its
// scene, and for the host's saving and loading of its layout (the dialog's SaveState/LoadState, kept in an INI file
// through ExplorerManagement's INIExplorerIO). The other commands do to the open dialog what a user would (click a
// menu item or a tool bar button, select rows, type in a cell or the find field) or edit the scene's creases, and
// print what the dialog then lists. The helpers shared with the Boolean Explorer's commands are in Commands.cs; a
// window a click opens is handled by ClickThroughModalWindows (Commands.ModalWindows.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HostScene;

namespace Host
{
	public static partial class Commands
	{
		private static readonly bool sCreaseExpShow = Add("creaseexp-show", "opens the Crease Explorer over the scene",
			args => ShowDialog(ref sCreaseExplorer, "MaxCustomControls.CreaseExplorerControls.CreaseExplorerDialog", args, PrintCreaseExplorerRows));
		private static readonly bool sCreaseExpClose = Add("creaseexp-close", "closes the Crease Explorer", args => { CreaseExplorer.Close(); return Print("closed"); });
		private static readonly bool sCreaseExpSave = Add("creaseexp-save", "<file>: saves the Crease Explorer's layout (SaveState) to a file", args => SaveDialogState(CreaseExplorer, args));
		private static readonly bool sCreaseExpLoad = Add("creaseexp-load", "<file>: loads the Crease Explorer's layout (LoadState) from a file",
			args => LoadDialogState(() => CreaseExplorer, "MaxCustomControls.CreaseExplorerControls.DefaultCreaseExplorerCustomizationState", args, PrintCreaseExplorerRows));
		private static readonly bool sCreaseExpRows = Add("creaseexp-rows", "prints the rows and columns the Crease Explorer lists", PrintCreaseExplorerRows);
		private static readonly bool sCreaseExpClick = Add("creaseexp-click", "<item> [<entry>...]: clicks a menu item or tool bar button of the Crease Explorer, as a user would; a window it opens gets the entries (see explorer-click), then is closed", ClickCreaseExplorerItem);
		private static readonly bool sCreaseExpSelect = Add("creaseexp-select", "[<row name>...]: makes these rows the selection (none: clears it)",
			args => SelectRows(CreaseExplorerControl, CreaseExplorerTreeList, args, PrintCreaseExplorerRows));
		private static readonly bool sCreaseExpEdit = Add("creaseexp-edit", "<column> <value>: types the value in that cell of the first selected row",
			args => EditCell(CreaseExplorerTreeList, args, PrintCreaseExplorerRows));
		private static readonly bool sCreaseExpFind = Add("creaseexp-find", "[<text>]: types the text in the find field", args => Find(CreaseExplorerControl, args, PrintCreaseExplorerRows));
		private static readonly bool sCreases = Add("creases", "prints the scene's creases", PrintSceneCreases);
		private static readonly bool sCreaseSet = Add("crease-set", "<object> <crease> Name|Value <value>: edits a crease in the scene", SetSceneCrease);

		private static Form sCreaseExplorer;

		private static Form CreaseExplorer { get { return OpenDialog(sCreaseExplorer, "Crease Explorer", "creaseexp-show"); } }

		private static Control CreaseExplorerControl { get { return (Control)Member(CreaseExplorer, "ExplorerControl"); } }

		private static Control CreaseExplorerTreeList { get { return (Control)Member(CreaseExplorerControl, "TreeList"); } }

		/// <summary>The visible columns in their order, then the rows as shown (a collapsed row's children left out), the
		/// selected ones marked.</summary>
		private static bool PrintCreaseExplorerRows(IList<string> args)
		{
			Control treeList = CreaseExplorerTreeList;
			List<object> columns = ((IEnumerable)Member(treeList, "Columns")).Cast<object>().Where(c => (bool)Member(c, "Visible"))
				.OrderBy(c => (int)Member(c, "VisibleIndex")).ToList();
			Console.WriteLine("columns: {0}", string.Join(", ", columns.Select(c => Member(c, "FieldName"))));
			int count = 0;
			foreach (object node in (IEnumerable)CallMember(treeList, "GetVisibleNodes"))
			{
				Console.WriteLine("  {0}{1}{2}", new string(' ', 2 * (int)Member(node, "Level")),
					string.Join(" | ", columns.Select(c => Convert.ToString(CallMember(node, "GetValue", c)))),
					(bool)Member(node, "Selected") ? " (selected)" : "");
				count++;
			}
			return Print(count + " rows");
		}

		/// <summary>The menu items, then the buttons of the explorer's tool bars; a button is named by its tool tip. The
		/// first argument names the item and the rest are entries for a window it opens; where it names none, all the
		/// words name it.</summary>
		private static bool ClickCreaseExplorerItem(IList<string> args)
		{
			List<ToolStripItem> items = MenuItems(CreaseExplorer.MainMenuStrip.Items).Cast<ToolStripItem>().ToList();
			foreach (ToolStrip strip in AllControls(CreaseExplorerControl).OfType<ToolStrip>().Where(s => !(s is MenuStrip)))
				items.AddRange(strip.Items.OfType<ToolStripButton>());
			Func<string, ToolStripItem> find = text => items.FirstOrDefault(i => (i.Text ?? "").Replace("&", "") == text || (i is ToolStripButton && i.ToolTipText == text));
			ToolStripItem item = find(args[0]);
			List<string> entries = args.Skip(1).ToList();
			if (item == null)
			{
				item = find(string.Join(" ", args));
				entries.Clear();
			}
			string text = item == null || entries.Count == 0 ? string.Join(" ", args) : args[0];
			if (item == null)
				return Print(string.Format("no item '{0}'; the items: {1}", text,
					string.Join(", ", items.Select(i => "'" + (i is ToolStripButton ? i.ToolTipText : i.Text.Replace("&", "")) + "'"))));
			ClickThroughModalWindows(item.PerformClick, entries);
			bool check = item is ToolStripMenuItem menuItem ? menuItem.Checked : ((ToolStripButton)item).Checked;
			Console.WriteLine("clicked '{0}'{1}{2}", text, check ? " (checked)" : "", item.Enabled ? "" : " (disabled)");
			return PrintCreaseExplorerRows(args);
		}

		private static bool PrintSceneCreases(IList<string> args)
		{
			int count = 0;
			foreach (SceneNode node in Scene.Current.Nodes.Where(n => n.Creases.Count > 0))
			{
				Console.WriteLine("  {0}{1}", node.Name, node.Selected ? " selected" : "");
				foreach (Crease crease in node.Creases)
					Console.WriteLine("    {0} {1} value={2}", crease.Name, crease.Kind, crease.Value);
				count += node.Creases.Count;
			}
			return Print(count + " creases");
		}

		private static bool SetSceneCrease(IList<string> args)
		{
			SceneNode node = Scene.Current.FindNode(args[0]);
			Crease crease = node == null ? null : node.Creases.FirstOrDefault(c => c.Name == args[1]);
			if (crease == null)
				return Print(string.Format("no crease '{0}' on '{1}'", args[1], args[0]));
			PropertyInfo setting = typeof(Crease).GetProperty(args[2]);
			setting.SetValue(crease, TypeDescriptor.GetConverter(setting.PropertyType).ConvertFromInvariantString(args[3]), null);
			return Print(string.Format("{0}.{1} = {2}", args[1], args[2], setting.GetValue(crease, null)));
		}
	}
}


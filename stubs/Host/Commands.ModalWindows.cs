// Stand-in for the user at a window that a clicked menu item or button opens modally (a column chooser, the advanced
// filter's configuration dialog, a message): while the click waits in that window's own loop, a timer finds the window,
// does to it what the command's extra arguments ask, prints what it holds and closes it, so no click hangs the host.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Host
{
	public static partial class Commands
	{
		/// <summary>Runs the click; each window it opens modally gets the entries (HandleModalWindow) and is then closed.</summary>
		private static void ClickThroughModalWindows(Action click, IList<string> entries)
		{
			HashSet<Form> handled = new HashSet<Form>();
			using (Timer modal = new Timer { Interval = 200 })
			{
				modal.Tick += (sender, e) =>
				{
					Form window = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !handled.Contains(f));
					if (window == null)
						return;
					handled.Add(window);
					try
					{
						HandleModalWindow(window, entries);
					}
					catch (Exception error)
					{
						if (error is TargetInvocationException && error.InnerException != null)
							error = error.InnerException;
						Console.WriteLine("error in \"{0}\": {1}: {2}", window.Text, error.GetType().Name, error.Message);
					}
					if (!window.IsDisposed && window.Visible)
						window.Close();
				};
				modal.Start();
				click();
			}
		}

		/// <summary>A check list (the column chooser): toggles the named entries. A condition list (the advanced filter's
		/// dialog): enters the conditions and presses OK. Prints what the window then holds.</summary>
		private static void HandleModalWindow(Form window, IList<string> entries)
		{
			CheckedListBox list = AllControls(window).OfType<CheckedListBox>().FirstOrDefault();
			Control conditions = AllControls(window).FirstOrDefault(c => c.GetType().Name == "ConditionListControl");
			if (list != null)
			{
				foreach (string entry in entries)
				{
					int index = list.Items.IndexOf(entry);
					if (index >= 0)
						list.SetItemChecked(index, !list.GetItemChecked(index));
				}
				Console.WriteLine("\"{0}\": {1}", window.Text, string.Join(", ", list.Items.Cast<object>()
					.Select((entry, index) => entry + (list.GetItemChecked(index) ? " (checked)" : ""))));
			}
			else if (conditions != null)
			{
				EnterConditions(conditions, entries);
				Console.WriteLine("\"{0}\": {1}; {2}", window.Text, string.Join("; ", ((IEnumerable<object>)Member(conditions, "DataSource"))
					.Select(c => string.Join(" ", new[] { "PropertyName", "OperatorText", "DisplayValueText" }.Select(name => Member(c, name))))),
					AllControls(conditions).OfType<RadioButton>().Where(r => r.Checked).Select(r => r.Text).FirstOrDefault());
				if (entries.Count > 0)
					AllControls(window).OfType<Button>().First(b => b.Text == "OK").PerformClick();
			}
			else
				Console.WriteLine("\"{0}\" closed", window.Text);
		}

		/// <summary>Each entry "column|comparison|value[|value...]" is chosen in the condition editor's drop-downs and
		/// value fields, then added with the Add button; "all" or "any" picks Match All or Match Any.</summary>
		private static void EnterConditions(Control conditionList, IList<string> entries)
		{
			Control editor = AllControls(conditionList).First(c => c.GetType().Name == "ConditionEditor");
			foreach (string entry in entries)
			{
				if (entry == "all" || entry == "any")
				{
					AllControls(conditionList).OfType<RadioButton>().First(r => r.Text == (entry == "all" ? "Match All" : "Match Any")).PerformClick();
					continue;
				}
				string[] parts = entry.Split('|');
				if (parts.Length < 3)
				{
					Console.WriteLine("'{0}': give <column>|<comparison>|<value>", entry);
					continue;
				}
				if (!ChooseItem(editor.Controls["mPropertyCombo"], parts[0], "column") || !ChooseItem(editor.Controls["mComparisonCombo"], parts[1], "comparison"))
					continue;
				// The comparison's panel in the value field: its editors in tab order take the values.
				List<Control> edits = AllControls(editor.Controls["mValuePanel"]).Where(c => c.GetType().GetProperty("EditValue") != null)
					.OrderBy(c => c.TabIndex).ToList();
				for (int i = 0; i < edits.Count && i + 2 < parts.Length; i++)
					TypeValue(edits[i], parts[i + 2]);
				Control add = AllControls(conditionList).First(c => c.Name == "mButtonAdd");
				if (!add.Enabled)
					Console.WriteLine("'{0}': the condition is not valid, Add is disabled", entry);
				else
					add.Controls.OfType<Button>().First().PerformClick();
			}
		}

		private static bool ChooseItem(Control combo, string text, string what)
		{
			ComboBox box = (ComboBox)combo;
			List<string> items = box.Items.Cast<object>().Select(i => i.ToString()).ToList();
			if (items.Contains(text))
				box.SelectedIndex = items.IndexOf(text);
			else
				Console.WriteLine("no {0} '{1}'; the {0}s: {2}", what, text, string.Join(", ", items));
			return box.SelectedIndex >= 0 && items[box.SelectedIndex] == text;
		}

		/// <summary>Types the value in the editor's own text box, list or number field; an editor with none (a check box,
		/// a colour swatch) takes the value converted to its value's type.</summary>
		private static void TypeValue(Control edit, string text)
		{
			Control inner = edit.Controls.Count > 0 ? edit.Controls[0] : null;
			if (inner is ComboBox box)
				ChooseItem(box, text, "value");
			else if (inner is NumericUpDown number)
				number.Value = decimal.Parse(text, CultureInfo.InvariantCulture);
			else if (inner is TextBox field)
				field.Text = text;
			else
			{
				PropertyInfo value = edit.GetType().GetProperty("EditValue");
				object current = value.GetValue(edit, null);
				value.SetValue(edit, current == null ? text : TypeDescriptor.GetConverter(current.GetType()).ConvertFromInvariantString(text), null);
			}
		}
	}
}

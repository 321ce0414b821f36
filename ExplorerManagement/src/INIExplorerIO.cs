/*
 * Keeps a customization state in an INI file: one section per state, named by the path of state names from the
 * root (joined by '\'), holding the state's saved properties as key=value lines; the root's section comes first.
 * Reading fills the given state from the first section, then each of its children, by name, from the section of
 * the same path; a child the file lacks keeps its values, and a section with no matching child is skipped.
 * Backslashes and line breaks in values are escaped so each value stays on its line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MaxCustomControls;

namespace ExplorerManagement
{
    public class INIExplorerIO : IExplorerIO
    {
        /// <summary>
        /// This joins state names into section names: a root named Explorer with a child Columns
        /// gives the sections [Explorer] and [Explorer\Columns].
        /// </summary>
        private const char PathSeparator = '\\';

        private readonly string mFilePath;

        public INIExplorerIO(string filePath)
        {
            mFilePath = filePath;
        }

        /// <summary>The path as the host's native side passes it: a null-terminated C string.</summary>
        public unsafe INIExplorerIO(sbyte* filePath)
            : this(new string(filePath))
        {
        }

        /// <summary>
        /// The whole file is built in memory first and then written in a single File.WriteAllText,
        /// which replaces any existing file. UTF8Encoding(false) writes no byte order mark.
        /// Exceptions other than the two caught here propagate.
        /// </summary>
        bool IExplorerIO.WriteCustomizationState(ICustomizationState state)
        {
            if (state == null || string.IsNullOrEmpty(mFilePath))
            {
                return false;
            }
            StringBuilder text = new StringBuilder();
            WriteSection(text, state, state.StateName);
            try
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(mFilePath));
                // This creates any missing folders on the path, and does nothing when they already
                // exist.
                Directory.CreateDirectory(folder);
                File.WriteAllText(mFilePath, text.ToString(), new UTF8Encoding(false));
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

        bool IExplorerIO.ReadCustomizationState(ICustomizationState state)
        {
            if (state == null || string.IsNullOrEmpty(mFilePath) || !File.Exists(mFilePath))
            {
                return false;
            }
            List<string> order = new List<string>();
            Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> current = null;
            try
            {
                foreach (string rawLine in File.ReadAllLines(mFilePath, Encoding.UTF8))
                {
                    string line = rawLine.Trim();
                    // Blank lines and lines starting with ';' are skipped.
                    if (line.Length == 0 || line[0] == ';')
                    {
                        continue;
                    }
                    // A repeated header reuses the same dictionary, so its keys merge and later
                    // values win; the section keeps its first place in order.
                    if (line[0] == '[' && line[line.Length - 1] == ']')
                    {
                        string name = line.Substring(1, line.Length - 2);
                        if (!sections.TryGetValue(name, out current))
                        {
                            current = new Dictionary<string, string>();
                            sections[name] = current;
                            order.Add(name);
                        }
                        continue;
                    }
                    // The split is taken on the untrimmed line, so the value keeps its spaces
                    // while the key is trimmed. The first '=' splits the line, so a=b=c gives key
                    // a and value b=c. A line with no key, or one before any header, is dropped.
                    int split = rawLine.IndexOf('=');
                    if (current != null && split > 0)
                    {
                        current[rawLine.Substring(0, split).Trim()] = Unescape(rawLine.Substring(split + 1));
                    }
                }
            }
            catch (IOException)
            {
                return false;
            }
            // Only the first section is used as the root, whatever its name: a file starting with
            // [Old] fills the given state and looks up its children under Old\name. A file with no
            // section gives false.
            return order.Count > 0 && ReadSection(sections, state, order[0]);
        }

        /// <summary>
        /// Sections are written depth-first: a parent, then each child in index order, so the
        /// root's section is the first one ReadCustomizationState reads.
        /// </summary>
        private static void WriteSection(StringBuilder text, ICustomizationState state, string path)
        {
            text.Append('[').Append(path).AppendLine("]");
            foreach (KeyValuePair<string, string> property in state.SaveProperties())
            {
                text.Append(property.Key).Append('=').AppendLine(Escape(property.Value));
            }
            text.AppendLine();
            for (int index = 0; index < state.ChildrenCount; index++)
            {
                ICustomizationState child = state.GetChildByIndex(index);
                WriteSection(text, child, path + PathSeparator + child.StateName);
            }
        }

        /// <summary>
        /// The first LoadProperties that fails makes the whole read return false, although states
        /// already loaded keep their new values. A child with no section is skipped.
        /// </summary>
        private static bool ReadSection(Dictionary<string, Dictionary<string, string>> sections, ICustomizationState state, string path)
        {
            if (!state.LoadProperties(sections[path]))
            {
                return false;
            }
            for (int index = 0; index < state.ChildrenCount; index++)
            {
                ICustomizationState child = state.GetChildByIndex(index);
                string childPath = path + PathSeparator + child.StateName;
                if (sections.ContainsKey(childPath) && !ReadSection(sections, child, childPath))
                {
                    return false;
                }
            }
            return true;
        }

        private static string Escape(string value)
        {
            // Backslashes are escaped first, so the backslashes added for line breaks are not
            // doubled. A value a\b followed by a newline and c is written as a\\b\nc. A null value
            // is written as empty.
            return value == null ? string.Empty : value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string value)
        {
            StringBuilder result = new StringBuilder(value.Length);
            for (int index = 0; index < value.Length; index++)
            {
                char c = value[index];
                // A backslash at the very end is kept as it is, and any other escaped character
                // stands for itself, so \x reads back as x.
                if (c == '\\' && index + 1 < value.Length)
                {
                    char next = value[++index];
                    result.Append(next == 'n' ? '\n' : next == 'r' ? '\r' : next);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
    }
}

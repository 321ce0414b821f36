// Stand-in for the host program's scene file loading: reads the in-memory scene from a plain text file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace HostScene
{
	/// <summary>Reads one record of a scene file into the scene; throws <see cref="SceneFormatException"/> on bad data.</summary>
	public delegate void SceneRecordReader(Scene scene, SceneRecord record);

	/// <summary>A scene file line that cannot be read.</summary>
	public class SceneFormatException : FormatException
	{
		public SceneFormatException(string message)
			: base(message)
		{
		}
	}

	/// <summary>
	/// One line of a scene file: the record kind (its first word), then positional words and key=value fields.
	/// A word holding spaces is written in double quotes.
	/// </summary>
	public class SceneRecord
	{
		public SceneRecord(string kind, IList<string> words, IDictionary<string, string> values)
		{
			Kind = kind;
			Words = words;
			Values = values;
		}

		public string Kind { get; private set; }

		/// <summary>The positional words after the kind.</summary>
		public IList<string> Words { get; private set; }

		/// <summary>The key=value fields.</summary>
		public IDictionary<string, string> Values { get; private set; }

		/// <summary>The positional word at <paramref name="index"/>; <paramref name="what"/> names it in the error.</summary>
		public string Word(int index, string what)
		{
			if (index >= Words.Count)
				throw new SceneFormatException(string.Format("{0} record lacks its {1}", Kind, what));
			return Words[index];
		}

		/// <summary>The value of a key=value field, or null.</summary>
		public string Value(string key)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : null;
		}

		public int IntValue(string key, int defaultValue)
		{
			string text = Value(key);
			int value;
			if (text == null)
				return defaultValue;
			if (!int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value))
				throw new SceneFormatException(string.Format("{0}={1} is not a whole number", key, text));
			return value;
		}

		public double DoubleValue(string key, double defaultValue)
		{
			string text = Value(key);
			double value;
			if (text == null)
				return defaultValue;
			if (!double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
				throw new SceneFormatException(string.Format("{0}={1} is not a number", key, text));
			return value;
		}

		/// <summary>
		/// The flag words from <paramref name="firstIndex"/> on; a word not in <paramref name="allowed"/> is an error.
		/// </summary>
		public ICollection<string> Flags(int firstIndex, params string[] allowed)
		{
			HashSet<string> flags = new HashSet<string>();
			for (int i = firstIndex; i < Words.Count; i++)
			{
				if (Array.IndexOf(allowed, Words[i]) < 0)
					throw new SceneFormatException(string.Format("unknown {0} flag '{1}'", Kind, Words[i]));
				flags.Add(Words[i]);
			}
			return flags;
		}

		/// <summary>Checks that every key=value field is one of <paramref name="allowed"/>.</summary>
		public void CheckKeys(params string[] allowed)
		{
			foreach (string key in Values.Keys)
			{
				if (Array.IndexOf(allowed, key) < 0)
					throw new SceneFormatException(string.Format("unknown {0} field '{1}'", Kind, key));
			}
		}

		/// <summary>Splits a line into words; double quotes group words holding spaces.</summary>
		public static IList<string> Split(string line)
		{
			List<string> words = new List<string>();
			StringBuilder word = new StringBuilder();
			bool quoted = false, any = false;
			foreach (char c in line)
			{
				if (c == '"')
				{
					quoted = !quoted;
					any = true;
				}
				else if (char.IsWhiteSpace(c) && !quoted)
				{
					if (any)
						words.Add(word.ToString());
					word.Clear();
					any = false;
				}
				else
				{
					word.Append(c);
					any = true;
				}
			}
			if (quoted)
				throw new SceneFormatException("unclosed quote");
			if (any)
				words.Add(word.ToString());
			return words;
		}
	}

	/// <summary>
	/// The scene file: one record per line, its first word the record kind, then its fields. Blank lines and lines
	/// starting with # are skipped. A bad line is reported with its number and the rest is read.
	/// Further record kinds are added from other partial files with
	/// <c>static readonly bool sMyRecord = AddRecordKind("kind", ReadMyRecord);</c>.
	/// </summary>
	public static partial class SceneFile
	{
		private static Dictionary<string, SceneRecordReader> sReaders;

		private static readonly bool sNodeRecord = AddRecordKind("node", ReadNode);
		private static readonly bool sLayerRecord = AddRecordKind("layer", ReadLayer);

		/// <summary>Registers the reader of a record kind.</summary>
		public static bool AddRecordKind(string kind, SceneRecordReader reader)
		{
			if (sReaders == null)
				sReaders = new Dictionary<string, SceneRecordReader>();
			sReaders[kind] = reader;
			return true;
		}

		private static Dictionary<string, SceneRecordReader> Readers
		{
			// Reading a static field first runs every partial file's field initializers, so all kinds are registered.
			get { return sReaders; }
		}

		/// <summary>Reads a scene file into a new scene; each bad line adds "file:line: message" to <paramref name="errors"/>.</summary>
		public static Scene Load(string path, IList<string> errors)
		{
			Scene scene = new Scene();
			using (StreamReader reader = new StreamReader(path))
			{
				Read(scene, reader, path, errors);
			}
			return scene;
		}

		/// <summary>Reads scene records into <paramref name="scene"/>; each bad line adds "source:line: message" to <paramref name="errors"/>.</summary>
		public static void Read(Scene scene, TextReader reader, string source, IList<string> errors)
		{
			string line;
			int lineNumber = 0;
			while ((line = reader.ReadLine()) != null)
			{
				lineNumber++;
				string text = line.Trim();
				if (text.Length == 0 || text.StartsWith("#"))
					continue;
				try
				{
					ReadRecord(scene, ParseRecord(text));
				}
				catch (Exception e) when (e is SceneFormatException || e is ArgumentException)
				{
					errors.Add(string.Format("{0}:{1}: {2}", source, lineNumber, e.Message));
				}
			}
		}

		private static SceneRecord ParseRecord(string text)
		{
			IList<string> words = SceneRecord.Split(text);
			List<string> positional = new List<string>();
			Dictionary<string, string> values = new Dictionary<string, string>();
			for (int i = 1; i < words.Count; i++)
			{
				int equals = words[i].IndexOf('=');
				if (equals > 0)
					values[words[i].Substring(0, equals)] = words[i].Substring(equals + 1);
				else
					positional.Add(words[i]);
			}
			return new SceneRecord(words[0], positional, values);
		}

		private static void ReadRecord(Scene scene, SceneRecord record)
		{
			SceneRecordReader reader;
			if (!Readers.TryGetValue(record.Kind, out reader))
				throw new SceneFormatException(string.Format("unknown record kind '{0}'", record.Kind));
			reader(scene, record);
		}

		/// <summary>A node named in a record field; it must come earlier in the file.</summary>
		public static SceneNode NodeNamed(Scene scene, string name)
		{
			SceneNode node = scene.FindNode(name);
			if (node == null)
				throw new SceneFormatException(string.Format("no node '{0}' before this line", name));
			return node;
		}

		/// <summary>A layer named in a record field; it must come earlier in the file.</summary>
		public static Layer LayerNamed(Scene scene, string name)
		{
			Layer layer = scene.FindLayer(name);
			if (layer == null)
				throw new SceneFormatException(string.Format("no layer '{0}' before this line", name));
			return layer;
		}

		// layer <name> [hidden] [frozen]
		private static void ReadLayer(Scene scene, SceneRecord record)
		{
			string name = record.Word(0, "name");
			ICollection<string> flags = record.Flags(1, "hidden", "frozen");
			record.CheckKeys();
			Layer layer = scene.FindLayer(name) ?? scene.AddLayer(name);
			layer.Hidden = flags.Contains("hidden");
			layer.Frozen = flags.Contains("frozen");
		}

		// node <name> <class> [parent=<node>] [layer=<layer>] [hidden] [frozen] [selected]
		private static void ReadNode(Scene scene, SceneRecord record)
		{
			string name = record.Word(0, "name");
			string className = record.Word(1, "class");
			ICollection<string> flags = record.Flags(2, "hidden", "frozen", "selected");
			record.CheckKeys("parent", "layer");
			string parentName = record.Value("parent");
			string layerName = record.Value("layer");
			SceneNode parent = parentName == null ? null : NodeNamed(scene, parentName);
			Layer layer = layerName == null ? null : LayerNamed(scene, layerName);
			SceneNode node = scene.AddNode(name, className, parent, layer);
			node.Hidden = flags.Contains("hidden");
			node.Frozen = flags.Contains("frozen");
			node.Selected = flags.Contains("selected");
		}
	}
}

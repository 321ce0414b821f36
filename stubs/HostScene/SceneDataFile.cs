// Stand-in for the host program's scene file loading: the records of object types, boolean operands, creases and
// materials.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace HostScene
{
	public static partial class SceneFile
	{
		private static readonly bool sTypeRecord = AddRecordKind("type", ReadType);
		private static readonly bool sOperandRecord = AddRecordKind("operand", ReadOperand);
		private static readonly bool sCreaseRecord = AddRecordKind("crease", ReadCrease);
		private static readonly bool sMaterialRecord = AddRecordKind("material", ReadMaterial);
		private static readonly bool sSubMaterialRecord = AddRecordKind("submtl", ReadSubMaterial);
		private static readonly bool sTexmapRecord = AddRecordKind("texmap", ReadTexmap);
		private static readonly bool sEmptySlotRecord = AddRecordKind("emptyslot", ReadEmptySlot);
		private static readonly bool sAssignRecord = AddRecordKind("assign", ReadAssign);
		private static readonly bool sFaceIDsRecord = AddRecordKind("faceids", ReadFaceIDs);

		// type <node> <object type>
		private static void ReadType(Scene scene, SceneRecord record)
		{
			SceneNode node = NodeNamed(scene, record.Word(0, "node"));
			string type = record.Word(1, "object type");
			record.Flags(2);
			record.CheckKeys();
			if (System.Array.IndexOf(Scene.ObjectTypes, type) < 0)
				throw new SceneFormatException(string.Format("unknown object type '{0}'", type));
			node.ObjectType = type;
		}

		// operand <boolean node> <name> <class> [op=<operation type>] [option=<operation option>] [osd=<n>] [disable] [solo]
		private static void ReadOperand(Scene scene, SceneRecord record)
		{
			SceneNode owner = NodeNamed(scene, record.Word(0, "boolean node"));
			string name = record.Word(1, "name");
			string className = record.Word(2, "class");
			ICollection<string> flags = record.Flags(3, "disable", "solo");
			record.CheckKeys("op", "option", "osd");
			if (!owner.IsBoolean)
				throw new SceneFormatException(string.Format("'{0}' is not a {1} node", owner.Name, SceneNode.BooleanClassName));
			BooleanOperand operand = owner.InsertOperand(-1, scene.CreateDetachedNode(name, className, owner.Layer));
			operand.OperationType = EnumValue(record, "op", BooleanOperationType.Union);
			operand.OperationOption = EnumValue(record, "option", BooleanOperationOption.None);
			operand.OSDIterations = record.IntValue("osd", 0);
			operand.Disable = flags.Contains("disable");
			operand.Solo = flags.Contains("solo");
		}

		// crease <node> <name> vertex|edge value=<0..1>
		private static void ReadCrease(Scene scene, SceneRecord record)
		{
			SceneNode owner = NodeNamed(scene, record.Word(0, "node"));
			string name = record.Word(1, "name");
			CreaseKind kind = ParseEnum<CreaseKind>(record.Word(2, "kind"), "crease kind");
			record.Flags(3);
			record.CheckKeys("value");
			owner.AddCrease(name, kind, (float)record.DoubleValue("value", 1.0));
		}

		// material <name> <type> [viewport]
		private static void ReadMaterial(Scene scene, SceneRecord record)
		{
			string name = record.Word(0, "name");
			string type = record.Word(1, "type");
			ICollection<string> flags = record.Flags(2, "viewport");
			record.CheckKeys();
			NewName(scene, name);
			scene.CreateMaterial(name, type).ShowMapInViewport = flags.Contains("viewport");
		}

		// submtl <parent> <name> <type> [id=<material ID>] [viewport]
		private static void ReadSubMaterial(Scene scene, SceneRecord record)
		{
			MaterialBase parent = MaterialNamed(scene, record.Word(0, "parent"));
			string name = record.Word(1, "name");
			string type = record.Word(2, "type");
			ICollection<string> flags = record.Flags(3, "viewport");
			record.CheckKeys("id");
			NewName(scene, name);
			parent.AddSubMaterial(name, type, record.IntValue("id", parent.Children.Count + 1)).ShowMapInViewport = flags.Contains("viewport");
		}

		// texmap <parent> <name> [<type>] [channel=<n>] [size=<pixels>] [file=<path>] [viewport]; a name read before
		// puts that same map (an instance) under the parent.
		private static void ReadTexmap(Scene scene, SceneRecord record)
		{
			MaterialBase parent = MaterialNamed(scene, record.Word(0, "parent"));
			string name = record.Word(1, "name");
			MaterialBase existing = scene.FindMaterial(name);
			if (existing != null)
			{
				if (!(existing is Texmap) || record.Words.Count > 2 || record.Values.Count > 0)
					throw new SceneFormatException(string.Format("'{0}' exists already; an instance names only parent and map", name));
				parent.AddChild(existing);
				return;
			}
			string type = record.Word(2, "type");
			ICollection<string> flags = record.Flags(3, "viewport");
			record.CheckKeys("channel", "size", "file");
			Texmap map = parent.AddTexmap(name, type);
			map.MapChannel = record.IntValue("channel", 1);
			map.TextureSize = record.IntValue("size", 256);
			map.FileName = record.Value("file");
			map.ShowMapInViewport = flags.Contains("viewport");
		}

		// emptyslot <parent> <slot name>
		private static void ReadEmptySlot(Scene scene, SceneRecord record)
		{
			MaterialBase parent = MaterialNamed(scene, record.Word(0, "parent"));
			string slot = record.Word(1, "slot name");
			record.Flags(2);
			record.CheckKeys();
			parent.AddEmptySlot(slot);
		}

		// assign <node> <material>
		private static void ReadAssign(Scene scene, SceneRecord record)
		{
			SceneNode node = NodeNamed(scene, record.Word(0, "node"));
			Material material = MaterialNamed(scene, record.Word(1, "material")) as Material;
			record.Flags(2);
			record.CheckKeys();
			if (material == null)
				throw new SceneFormatException(string.Format("'{0}' is a map, not a material", record.Words[1]));
			node.Material = material;
		}

		// faceids <node> <material ID> ...
		private static void ReadFaceIDs(Scene scene, SceneRecord record)
		{
			SceneNode node = NodeNamed(scene, record.Word(0, "node"));
			record.CheckKeys();
			List<int> ids = new List<int>();
			for (int i = 1; i < record.Words.Count; i++)
			{
				int id;
				if (!int.TryParse(record.Words[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
					throw new SceneFormatException(string.Format("material ID '{0}' is not a whole number", record.Words[i]));
				ids.Add(id);
			}
			node.SetFaceMaterialIDs(ids);
		}

		/// <summary>Writes the scene's materials as material, submtl, texmap and emptyslot records.</summary>
		public static void WriteMaterials(Scene scene, TextWriter writer)
		{
			HashSet<MaterialBase> written = new HashSet<MaterialBase>();
			foreach (Material material in scene.Materials)
			{
				writer.WriteLine("material {0} {1}{2}", Quote(material.Name), Quote(material.Type), material.ShowMapInViewport ? " viewport" : "");
				written.Add(material);
				WriteChildren(material, writer, written);
			}
		}

		private static void WriteChildren(MaterialBase parent, TextWriter writer, HashSet<MaterialBase> written)
		{
			foreach (MaterialBase child in parent.Children)
			{
				string viewport = child.ShowMapInViewport ? " viewport" : "";
				Texmap map = child as Texmap;
				if (!written.Add(child))
				{
					writer.WriteLine("texmap {0} {1}", Quote(parent.Name), Quote(child.Name));
					continue;
				}
				if (map == null)
					writer.WriteLine("submtl {0} {1} {2} id={3}{4}", Quote(parent.Name), Quote(child.Name), Quote(child.Type), ((Material)child).MaterialID, viewport);
				else
					writer.WriteLine("texmap {0} {1} {2} channel={3} size={4}{5}{6}", Quote(parent.Name), Quote(map.Name), Quote(map.Type),
						map.MapChannel, map.TextureSize, map.FileName == null ? "" : " file=" + Quote(map.FileName), viewport);
				WriteChildren(child, writer, written);
			}
			foreach (string slot in parent.EmptySlots)
				writer.WriteLine("emptyslot {0} {1}", Quote(parent.Name), Quote(slot));
		}

		private static string Quote(string word)
		{
			return word.IndexOf(' ') >= 0 || word.Length == 0 ? "\"" + word + "\"" : word;
		}

		/// <summary>A material or map named in a record field; it must come earlier in the file.</summary>
		public static MaterialBase MaterialNamed(Scene scene, string name)
		{
			MaterialBase item = scene.FindMaterial(name);
			if (item == null)
				throw new SceneFormatException(string.Format("no material or map '{0}' before this line", name));
			return item;
		}

		private static void NewName(Scene scene, string name)
		{
			if (scene.FindMaterial(name) != null)
				throw new SceneFormatException(string.Format("material '{0}' exists already", name));
		}

		private static T EnumValue<T>(SceneRecord record, string key, T defaultValue) where T : struct
		{
			string text = record.Value(key);
			return text == null ? defaultValue : ParseEnum<T>(text, key);
		}

		private static T ParseEnum<T>(string text, string what) where T : struct
		{
			T value;
			if (!System.Enum.TryParse(text, true, out value) || !System.Enum.IsDefined(typeof(T), value))
				throw new SceneFormatException(string.Format("unknown {0} '{1}'", what, text));
			return value;
		}
	}
}

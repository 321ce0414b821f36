// Stand-in for the host's materials: scene materials with their sub-materials and texture maps (a map may be
// shared, instanced, by several parents), empty map slots, and the objects each material is assigned to.
using System.Collections.Generic;
using System.Linq;

namespace HostScene
{
	/// <summary>A material or a texture map.</summary>
	public abstract partial class MaterialBase
	{
		private readonly List<MaterialBase> mChildren = new List<MaterialBase>();
		private readonly List<string> mEmptySlots = new List<string>();
		private string mName, mType;
		private bool mShowMapInViewport;

		internal MaterialBase(Scene scene, string name, string type)
		{
			Scene = scene;
			mName = name;
			mType = type;
		}

		public Scene Scene { get; private set; }

		public string Name { get { return mName; } set { mName = value; Changed(); } }

		/// <summary>The material's or map's class, e.g. "Standard" or "Bitmap".</summary>
		public string Type { get { return mType; } set { mType = value; Changed(); } }

		public bool ShowMapInViewport { get { return mShowMapInViewport; } set { mShowMapInViewport = value; Changed(); } }

		/// <summary>Sub-materials and maps, in slot order.</summary>
		public IList<MaterialBase> Children { get { return mChildren.AsReadOnly(); } }

		/// <summary>Names of the map slots holding no map.</summary>
		public IList<string> EmptySlots { get { return mEmptySlots.AsReadOnly(); } }

		/// <summary>This item and everything below it, each once.</summary>
		public IEnumerable<MaterialBase> Tree
		{
			get
			{
				HashSet<MaterialBase> seen = new HashSet<MaterialBase>();
				Stack<MaterialBase> stack = new Stack<MaterialBase>();
				stack.Push(this);
				while (stack.Count > 0)
				{
					MaterialBase item = stack.Pop();
					if (!seen.Add(item))
						continue;
					yield return item;
					for (int i = item.mChildren.Count - 1; i >= 0; i--)
						stack.Push(item.mChildren[i]);
				}
			}
		}

		public Material AddSubMaterial(string name, string type, int materialID)
		{
			Material material = new Material(Scene, name, type) { mMaterialID = materialID };
			AddChild(material);
			return material;
		}

		public Texmap AddTexmap(string name, string type)
		{
			Texmap map = new Texmap(Scene, name, type);
			AddChild(map);
			return map;
		}

		/// <summary>Adds an existing item below this one (an instance when it has another parent already).</summary>
		public void AddChild(MaterialBase child)
		{
			mChildren.Add(child);
			Changed();
		}

		public bool RemoveChild(MaterialBase child)
		{
			if (!mChildren.Remove(child))
				return false;
			Changed();
			return true;
		}

		/// <summary>Puts <paramref name="replacement"/> in each slot holding <paramref name="child"/>.</summary>
		public void ReplaceChild(MaterialBase child, MaterialBase replacement)
		{
			for (int i = 0; i < mChildren.Count; i++)
			{
				if (mChildren[i] == child)
					mChildren[i] = replacement;
			}
			Changed();
		}

		public void AddEmptySlot(string slotName)
		{
			mEmptySlots.Add(slotName);
			Changed();
		}

		protected void Changed()
		{
			Scene.OnChanged(SceneChange.Modified, this);
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public partial class Material : MaterialBase
	{
		/// <summary>The class of materials that hold sub-materials picked by a face's material ID.</summary>
		public const string MultiMaterialType = "Multi/Sub-Object";

		internal int mMaterialID;

		internal Material(Scene scene, string name, string type) : base(scene, name, type)
		{
		}

		/// <summary>The ID that picks this sub-material in a multi-material.</summary>
		public int MaterialID { get { return mMaterialID; } set { mMaterialID = value; Changed(); } }

		public bool IsMulti { get { return Type == MultiMaterialType; } }
	}

	public partial class Texmap : MaterialBase
	{
		private int mMapChannel = 1, mTextureSize = 256;
		private string mFileName;

		internal Texmap(Scene scene, string name, string type) : base(scene, name, type)
		{
		}

		public int MapChannel { get { return mMapChannel; } set { mMapChannel = value; Changed(); } }

		/// <summary>Width and height, in pixels, of the map as shown in the viewport.</summary>
		public int TextureSize { get { return mTextureSize; } set { mTextureSize = value; Changed(); } }

		/// <summary>The image file of a bitmap map; null for other maps.</summary>
		public string FileName { get { return mFileName; } set { mFileName = value; Changed(); } }

		/// <summary>True when the two maps would look the same: same class, file, channel and size.</summary>
		public bool IsDuplicateOf(Texmap other)
		{
			return other != this && other.Type == Type && other.FileName == FileName && other.MapChannel == MapChannel
				&& other.TextureSize == TextureSize;
		}
	}

	public partial class SceneNode
	{
		private Material mMaterial;
		private readonly List<int> mFaceMaterialIDs = new List<int>();

		/// <summary>The material assigned to the object; null for none.</summary>
		public Material Material
		{
			get { return mMaterial; }
			set
			{
				mMaterial = value;
				if (value != null)
					Scene.AddMaterial(value);
				Changed();
			}
		}

		/// <summary>The material IDs the object's faces use (1 when none was given).</summary>
		public IList<int> FaceMaterialIDs
		{
			get { return mFaceMaterialIDs.Count == 0 ? new[] { 1 } : (IList<int>)mFaceMaterialIDs.AsReadOnly(); }
		}

		public void SetFaceMaterialIDs(IEnumerable<int> ids)
		{
			mFaceMaterialIDs.Clear();
			mFaceMaterialIDs.AddRange(ids);
			Changed();
		}
	}

	public partial class Scene
	{
		/// <summary>Map classes the host offers.</summary>
		public static readonly string[] TexmapTypes = { "Bitmap", "Checker", "Noise", "Gradient", "Falloff", "Mix", "Tiles" };

		private readonly List<Material> mMaterials = new List<Material>();

		/// <summary>The scene's top-level materials, in the order they were added.</summary>
		public IList<Material> Materials { get { return mMaterials.AsReadOnly(); } }

		public Material CreateMaterial(string name, string type)
		{
			Material material = new Material(this, name, type);
			AddMaterial(material);
			return material;
		}

		/// <summary>Makes a material a top-level scene material (once).</summary>
		public void AddMaterial(Material material)
		{
			if (mMaterials.Contains(material))
				return;
			mMaterials.Add(material);
			OnChanged(SceneChange.Added, material);
		}

		/// <summary>Finds a material or map by name anywhere in the scene's materials.</summary>
		public MaterialBase FindMaterial(string name)
		{
			return mMaterials.SelectMany(m => m.Tree).FirstOrDefault(m => m.Name == name);
		}

		/// <summary>The objects whose material is <paramref name="item"/> or holds it.</summary>
		public IEnumerable<SceneNode> NodesUsing(MaterialBase item)
		{
			return mNodes.Where(n => n.Material != null && n.Material.Tree.Contains(item));
		}
	}
}

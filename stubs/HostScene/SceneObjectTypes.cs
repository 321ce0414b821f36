// Stand-in for the host's object classification: each node's object type (its superclass), derived from its class.
using System.Collections.Generic;

namespace HostScene
{
	public partial class SceneNode
	{
		private string mObjectType;

		/// <summary>The object type (Geometry, Shape, Light ...): set in the scene file or taken from the class.</summary>
		public string ObjectType
		{
			get { return mObjectType ?? Scene.ObjectTypeOfClass(ClassName); }
			set { mObjectType = value; Changed(); }
		}

		/// <summary>Puts a copy of this node (class, layer, parent, flags, material, creases) in the scene under a new name.</summary>
		public SceneNode CopyTo(string name)
		{
			SceneNode copy = Scene.AddNode(name, ClassName, Parent != null && Scene.Nodes.Contains(Parent) ? Parent : null, Layer);
			copy.mObjectType = mObjectType;
			copy.mHidden = mHidden;
			copy.mFrozen = mFrozen;
			copy.mRenderable = mRenderable;
			copy.mDisplayAsBox = mDisplayAsBox;
			copy.mMaterial = mMaterial;
			copy.mFaceMaterialIDs.AddRange(mFaceMaterialIDs);
			foreach (Crease crease in mCreases)
				copy.mCreases.Add(new Crease(copy, crease.Name, crease.Kind, crease.Value));
			return copy;
		}
	}

	public partial class Scene
	{
		/// <summary>The object types of the host, and the type of the classes known here.</summary>
		public static readonly string[] ObjectTypes = { "Geometry", "Shape", "Light", "Camera", "Helper", "SpaceWarp", "Group", "Xref", "Bone" };

		private static readonly Dictionary<string, string> sClassTypes = new Dictionary<string, string>
		{
			{ "Line", "Shape" }, { "Circle", "Shape" }, { "Rectangle", "Shape" }, { "Text", "Shape" },
			{ "Omni", "Light" }, { "Spot", "Light" }, { "Direct", "Light" },
			{ "Camera", "Camera" }, { "FreeCamera", "Camera" }, { "TargetCamera", "Camera" },
			{ "Dummy", "Helper" }, { "Point", "Helper" }, { "Group", "Group" }, { "Bone", "Bone" },
			{ "Wind", "SpaceWarp" }, { "Gravity", "SpaceWarp" }, { "XRef Object", "Xref" },
		};

		/// <summary>The object type of a class; any class not known is geometry.</summary>
		public string ObjectTypeOfClass(string className)
		{
			string type;
			return className != null && sClassTypes.TryGetValue(className, out type) ? type : "Geometry";
		}

		/// <summary>A name no node in the scene has: the name itself, or the name with the first free 3-digit suffix.</summary>
		public string MakeUniqueName(string name)
		{
			if (FindNode(name) == null)
				return name;
			string stem = name.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
			for (int i = 1; ; i++)
			{
				string candidate = stem + i.ToString("000");
				if (FindNode(candidate) == null)
					return candidate;
			}
		}
	}
}

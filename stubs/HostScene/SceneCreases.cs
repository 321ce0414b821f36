// Stand-in for the host's crease data: named sets of creased vertices or edges on an object, each with a value.
using System.Collections.Generic;

namespace HostScene
{
	public enum CreaseKind
	{
		Vertex,
		Edge,
	}

	/// <summary>A crease set on an object's vertices or edges.</summary>
	public partial class Crease
	{
		private string mName;
		private float mValue;

		internal Crease(SceneNode owner, string name, CreaseKind kind, float value)
		{
			Owner = owner;
			mName = name;
			Kind = kind;
			mValue = Clamp(value);
		}

		/// <summary>The object the crease is on.</summary>
		public SceneNode Owner { get; private set; }

		public CreaseKind Kind { get; private set; }

		public string Name { get { return mName; } set { mName = value; Owner.Scene.OnChanged(SceneChange.Modified, this); } }

		/// <summary>The crease value, from 0 (none) to 1 (sharp).</summary>
		public float Value
		{
			get { return mValue; }
			set { mValue = Clamp(value); Owner.Scene.OnChanged(SceneChange.Modified, this); }
		}

		public override string ToString()
		{
			return Name;
		}

		private static float Clamp(float value)
		{
			return value < 0f ? 0f : value > 1f ? 1f : value;
		}
	}

	public partial class SceneNode
	{
		private readonly List<Crease> mCreases = new List<Crease>();

		public IList<Crease> Creases { get { return mCreases.AsReadOnly(); } }

		public Crease AddCrease(string name, CreaseKind kind, float value)
		{
			Crease crease = new Crease(this, name, kind, value);
			mCreases.Add(crease);
			Scene.OnChanged(SceneChange.Added, crease);
			return crease;
		}
	}
}

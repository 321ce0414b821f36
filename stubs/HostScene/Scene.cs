// Stand-in for the host program's scene (its node graph, layers and selection), held in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HostScene
{
	/// <summary>What happened to a scene item.</summary>
	public enum SceneChange
	{
		Added,
		Removed,
		Modified,
		SelectionChanged,
	}

	public class SceneChangedEventArgs : EventArgs
	{
		public SceneChangedEventArgs(SceneChange change, object item)
		{
			Change = change;
			Item = item;
		}

		public SceneChange Change { get; private set; }

		/// <summary>The node, layer or other scene item concerned; null for a selection change.</summary>
		public object Item { get; private set; }
	}

	/// <summary>
	/// The host's scene: nodes in a hierarchy, layers and the selection. Other scene data (booleans, creases,
	/// materials ...) is added in further partial files of this class.
	/// </summary>
	public partial class Scene
	{
		/// <summary>Name of the layer every scene has and new nodes go to.</summary>
		public const string DefaultLayerName = "0";

		private readonly List<SceneNode> mNodes = new List<SceneNode>();
		private readonly List<Layer> mLayers = new List<Layer>();

		public Scene()
		{
			AddLayer(DefaultLayerName);
		}

		/// <summary>The scene the host has open; the host stand-in sets it when it reads its scene file.</summary>
		public static Scene Current { get; set; }

		/// <summary>Raised after any change to the scene's items or selection.</summary>
		public event EventHandler<SceneChangedEventArgs> Changed;

		/// <summary>All nodes, in the order they were added.</summary>
		public IList<SceneNode> Nodes { get { return mNodes.AsReadOnly(); } }

		/// <summary>Nodes without a parent.</summary>
		public IEnumerable<SceneNode> RootNodes { get { return mNodes.Where(n => n.Parent == null); } }

		public IList<Layer> Layers { get { return mLayers.AsReadOnly(); } }

		public Layer DefaultLayer { get { return mLayers[0]; } }

		public IEnumerable<SceneNode> SelectedNodes { get { return mNodes.Where(n => n.Selected); } }

		public SceneNode FindNode(string name)
		{
			return mNodes.FirstOrDefault(n => n.Name == name);
		}

		public Layer FindLayer(string name)
		{
			return mLayers.FirstOrDefault(l => l.Name == name);
		}

		public Layer AddLayer(string name)
		{
			if (FindLayer(name) != null)
				throw new ArgumentException(string.Format("layer '{0}' exists already", name));
			Layer layer = new Layer(this, name);
			mLayers.Add(layer);
			OnChanged(SceneChange.Added, layer);
			return layer;
		}

		/// <summary>Adds a node; a null layer means the default layer.</summary>
		public SceneNode AddNode(string name, string className, SceneNode parent = null, Layer layer = null)
		{
			SceneNode node = new SceneNode(this, name, className, layer ?? DefaultLayer);
			mNodes.Add(node);
			if (parent != null)
				node.SetParent(parent);
			OnChanged(SceneChange.Added, node);
			return node;
		}

		/// <summary>Deletes a node; its children move to the node's parent.</summary>
		public void RemoveNode(SceneNode node)
		{
			if (!mNodes.Remove(node))
				return;
			foreach (SceneNode child in node.Children.ToList())
				child.SetParent(node.Parent);
			node.SetParent(null);
			OnChanged(SceneChange.Removed, node);
		}

		/// <summary>Selects the given nodes; with <paramref name="replace"/> every other node is deselected.</summary>
		public void Select(IEnumerable<SceneNode> nodes, bool replace)
		{
			HashSet<SceneNode> set = new HashSet<SceneNode>(nodes);
			foreach (SceneNode node in mNodes)
			{
				if (set.Contains(node))
					node.SetSelected(true);
				else if (replace)
					node.SetSelected(false);
			}
			OnChanged(SceneChange.SelectionChanged, null);
		}

		public void ClearSelection()
		{
			Select(Enumerable.Empty<SceneNode>(), true);
		}

		/// <summary>Raises <see cref="Changed"/>; scene items call it after each edit.</summary>
		public void OnChanged(SceneChange change, object item)
		{
			EventHandler<SceneChangedEventArgs> handler = Changed;
			if (handler != null)
				handler(this, new SceneChangedEventArgs(change, item));
		}
	}

	/// <summary>A layer of the scene; nodes name the layer they are on.</summary>
	public partial class Layer
	{
		private string mName;
		private bool mHidden, mFrozen;

		internal Layer(Scene scene, string name)
		{
			Scene = scene;
			mName = name;
		}

		public Scene Scene { get; private set; }

		public string Name { get { return mName; } set { mName = value; Scene.OnChanged(SceneChange.Modified, this); } }

		public bool Hidden { get { return mHidden; } set { mHidden = value; Scene.OnChanged(SceneChange.Modified, this); } }

		public bool Frozen { get { return mFrozen; } set { mFrozen = value; Scene.OnChanged(SceneChange.Modified, this); } }

		public IEnumerable<SceneNode> Nodes { get { return Scene.Nodes.Where(n => n.Layer == this); } }

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>A scene node: a named object of some class, placed in the hierarchy and on a layer.</summary>
	public partial class SceneNode
	{
		private readonly List<SceneNode> mChildren = new List<SceneNode>();
		private string mName;
		private Layer mLayer;
		private bool mHidden, mFrozen, mSelected;

		internal SceneNode(Scene scene, string name, string className, Layer layer)
		{
			Scene = scene;
			mName = name;
			ClassName = className;
			mLayer = layer;
		}

		public Scene Scene { get; private set; }

		public string ClassName { get; private set; }

		public string Name { get { return mName; } set { mName = value; Changed(); } }

		public SceneNode Parent { get; private set; }

		public IList<SceneNode> Children { get { return mChildren.AsReadOnly(); } }

		public Layer Layer
		{
			get { return mLayer; }
			set { mLayer = value ?? Scene.DefaultLayer; Changed(); }
		}

		public bool Hidden { get { return mHidden; } set { mHidden = value; Changed(); } }

		public bool Frozen { get { return mFrozen; } set { mFrozen = value; Changed(); } }

		/// <summary>Selecting a node this way raises a selection change; see also <see cref="Scene.Select"/>.</summary>
		public bool Selected
		{
			get { return mSelected; }
			set { mSelected = value; Scene.OnChanged(SceneChange.SelectionChanged, null); }
		}

		/// <summary>Links the node under another node (null: to the scene root).</summary>
		internal void SetParent(SceneNode parent)
		{
			if (Parent != null)
				Parent.mChildren.Remove(this);
			Parent = parent;
			if (parent != null)
				parent.mChildren.Add(this);
		}

		internal void SetSelected(bool selected)
		{
			mSelected = selected;
		}

		private void Changed()
		{
			Scene.OnChanged(SceneChange.Modified, this);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}

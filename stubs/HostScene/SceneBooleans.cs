// Stand-in for the host's boolean compound objects: a boolean node holds an ordered list of operands, each an
// object taken out of the scene with its own boolean settings.
using System;
using System.Collections.Generic;

namespace HostScene
{
	public enum BooleanOperationType
	{
		Union,
		Intersection,
		Subtraction,
		Merge,
		Attach,
		Insert,
	}

	public enum BooleanOperationOption
	{
		None,
		Imprint,
		Cookie,
	}

	/// <summary>One operand of a boolean object: the object it was made from and how it combines.</summary>
	public partial class BooleanOperand
	{
		private bool mDisable, mSolo;
		private BooleanOperationType mOperationType;
		private BooleanOperationOption mOperationOption;
		private int mOSDIterations;

		internal BooleanOperand(SceneNode source)
		{
			Source = source;
		}

		/// <summary>The object the operand was made from; it is out of the scene while it is an operand.</summary>
		public SceneNode Source { get; private set; }

		/// <summary>The boolean node holding the operand; null once removed.</summary>
		public SceneNode Owner { get; internal set; }

		public string Name { get { return Source.Name; } set { Source.Name = value; Changed(); } }

		public bool Disable { get { return mDisable; } set { mDisable = value; Changed(); } }

		public BooleanOperationType OperationType { get { return mOperationType; } set { mOperationType = value; Changed(); } }

		public BooleanOperationOption OperationOption { get { return mOperationOption; } set { mOperationOption = value; Changed(); } }

		public bool Solo { get { return mSolo; } set { mSolo = value; Changed(); } }

		public int OSDIterations { get { return mOSDIterations; } set { mOSDIterations = value; Changed(); } }

		private void Changed()
		{
			if (Owner != null)
				Owner.Scene.OnChanged(SceneChange.Modified, this);
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public partial class SceneNode
	{
		/// <summary>The class name of boolean compound objects.</summary>
		public const string BooleanClassName = "Boolean";

		private readonly List<BooleanOperand> mOperands = new List<BooleanOperand>();

		public bool IsBoolean { get { return ClassName == BooleanClassName; } }

		/// <summary>The operands of a boolean node, in order.</summary>
		public IList<BooleanOperand> Operands { get { return mOperands.AsReadOnly(); } }

		/// <summary>
		/// Makes <paramref name="node"/> an operand of this boolean at <paramref name="index"/> (-1: at the end): the
		/// node leaves the scene.
		/// </summary>
		public BooleanOperand InsertOperand(int index, SceneNode node)
		{
			if (!IsBoolean || node == this || node.Contains(this))
				throw new ArgumentException(string.Format("'{0}' cannot become an operand of '{1}'", node.Name, Name));
			if (node.Scene.Nodes.Contains(node))
				node.Scene.RemoveNode(node);
			BooleanOperand operand = new BooleanOperand(node);
			MoveOperand(index, operand);
			return operand;
		}

		/// <summary>Moves an operand (of this or another boolean) to <paramref name="index"/> of this one (-1: at the end).</summary>
		public void MoveOperand(int index, BooleanOperand operand)
		{
			if (operand.Owner == this && index > mOperands.IndexOf(operand))
				index--;
			if (operand.Owner != null)
				operand.Owner.mOperands.Remove(operand);
			operand.Owner = this;
			mOperands.Insert(index < 0 || index > mOperands.Count ? mOperands.Count : index, operand);
			Scene.OnChanged(SceneChange.Modified, this);
		}

		/// <summary>Takes an operand out of this boolean; its object goes back into the scene, on this node's layer.</summary>
		public SceneNode RemoveOperand(BooleanOperand operand)
		{
			if (!mOperands.Remove(operand))
				return null;
			operand.Owner = null;
			SceneNode node = operand.Source;
			node.Layer = Layer;
			Scene.Attach(node);
			Scene.OnChanged(SceneChange.Modified, this);
			return node;
		}

		/// <summary>True when <paramref name="node"/> is this node or inside one of its operands.</summary>
		public bool Contains(SceneNode node)
		{
			if (node == this)
				return true;
			foreach (BooleanOperand operand in mOperands)
			{
				if (operand.Source.Contains(node))
					return true;
			}
			return false;
		}
	}

	public partial class Scene
	{
		/// <summary>The scene's boolean objects, in scene order.</summary>
		public IEnumerable<SceneNode> BooleanNodes
		{
			get
			{
				foreach (SceneNode node in mNodes)
				{
					if (node.IsBoolean)
						yield return node;
				}
			}
		}

		/// <summary>Creates a node that is not in the scene (an operand's object, a pasted copy).</summary>
		public SceneNode CreateDetachedNode(string name, string className, Layer layer = null)
		{
			return new SceneNode(this, name, className, layer ?? DefaultLayer);
		}

		/// <summary>Puts a node that is out of the scene back in, at the root.</summary>
		public void Attach(SceneNode node)
		{
			if (mNodes.Contains(node))
				return;
			mNodes.Add(node);
			OnChanged(SceneChange.Added, node);
		}
	}
}

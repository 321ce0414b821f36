/*
 * Walks the scene's boolean objects and their operands. The policy says whether the boolean objects
 * get rows (each with its operands, in operand order, below it) or only the operands are listed, and
 * whether the rows are sorted by name or kept in scene order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace MaxBooleanBindings
{
    public enum SceneBooleanSortStrategy
    {
        None,
        Name,
    }

    public class SceneBooleanTraversalPolicy
    {
        public bool DisplayObjects { get; set; } = true;

        public SceneBooleanSortStrategy SortStrategy { get; set; } = SceneBooleanSortStrategy.Name;
    }

    /// <summary>A row standing for a boolean object.</summary>
    public class TraversalSceneNode : SceneObjectRow
    {
        internal TraversalSceneNode(SceneNode sceneNode) : base(sceneNode) { }
    }

    /// <summary>A row standing for one operand of a boolean object.</summary>
    internal class TraversalOperandNode : TraversalNode
    {
        internal TraversalOperandNode(BooleanOperand operand)
        {
            Operand = operand;
        }

        internal BooleanOperand Operand { get; private set; }
    }

    public class SceneBooleanTraversal : Traversal
    {
        private readonly SceneBooleanTraversalPolicy mSceneTraversalPolicy = new SceneBooleanTraversalPolicy();

        public SceneBooleanTraversalPolicy SceneTraversalPolicy { get { return mSceneTraversalPolicy; } }

        protected override TraversalNode CreateRootNode()
        {
            TraversalNode root = new TraversalNode();
            bool byName = mSceneTraversalPolicy.SortStrategy == SceneBooleanSortStrategy.Name;
            IEnumerable<SceneNode> booleans = SceneRows.Scene.BooleanNodes;
            if (mSceneTraversalPolicy.DisplayObjects)
            {
                foreach (SceneNode node in byName ? booleans.OrderBy(n => n.Name, StringComparer.OrdinalIgnoreCase) : booleans)
                {
                    TraversalNode row = root.AddChild(new TraversalSceneNode(node));
                    foreach (BooleanOperand operand in node.Operands)
                    {
                        row.AddChild(new TraversalOperandNode(operand));
                    }
                }
            }
            else
            {
                IEnumerable<BooleanOperand> operands = booleans.SelectMany(n => n.Operands);
                foreach (BooleanOperand operand in byName ? operands.OrderBy(o => o.Name, StringComparer.OrdinalIgnoreCase) : operands)
                {
                    root.AddChild(new TraversalOperandNode(operand));
                }
            }
            return root;
        }
    }
}

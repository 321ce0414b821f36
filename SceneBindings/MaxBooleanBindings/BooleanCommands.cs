/*
 * The boolean explorer's scene commands and its notification listener. Insert is the drop command:
 * the rows selected in the explorer the drag came from (objects, or operands of any boolean) become
 * operands of the boolean dropped on, before the operand dropped on or at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace MaxBooleanBindings
{
    public static class InsertOperandsCommand
    {
        public static NodeCommand Create() { return new InsertOperands(); }

        private sealed class InsertOperands : NodeCommand
        {
            public override string Name { get { return "Insert Operands"; } }

            public override bool Cancelable { get { return false; } }

            public override void Cancel()
            {
            }

            public override bool IsValid()
            {
                SceneNode boolean;
                BooleanOperand before;
                if (!FindTarget(out boolean, out before))
                {
                    return false;
                }
                List<object> items = DraggedItems();
                // An object cannot go into itself or into a boolean inside it, nor an operand before itself.
                return items.Count > 0 && items.All(i => i is SceneNode n ? !n.Contains(boolean) : i != before);
            }

            public override void Execute()
            {
                if (!IsValid())
                {
                    return;
                }
                SceneNode boolean;
                BooleanOperand before;
                FindTarget(out boolean, out before);
                foreach (object item in DraggedItems())
                {
                    int index = before == null ? -1 : boolean.Operands.IndexOf(before);
                    if (item is BooleanOperand operand)
                    {
                        boolean.MoveOperand(index, operand);
                    }
                    else
                    {
                        boolean.InsertOperand(index, (SceneNode)item);
                    }
                }
            }

            /// <summary>The boolean dropped on, and the operand dropped on (null: append).</summary>
            private bool FindTarget(out SceneNode boolean, out BooleanOperand before)
            {
                before = (Node as TraversalOperandNode)?.Operand;
                boolean = before != null ? before.Owner : (Node as SceneObjectRow)?.SceneNode;
                return boolean != null && boolean.IsBoolean && boolean.Scene.Nodes.Contains(boolean);
            }

            /// <summary>The selected rows of the drag's explorer: operands, and objects still in the scene.</summary>
            private List<object> DraggedItems()
            {
                TraversalNode[] rows = SceneRows.Selected(Explorer);
                List<object> items = rows.OfType<TraversalOperandNode>().Select(r => (object)r.Operand).ToList();
                items.AddRange(SceneRows.SceneNodes(rows).Where(n => n.Scene.Nodes.Contains(n)));
                return items;
            }
        }
    }

    /// <summary>Takes the selected operands out of their booleans; their objects go back into the scene.</summary>
    public static class RemoveOperandsCommand
    {
        public static Command Create() { return new RemoveOperands(); }

        private sealed class RemoveOperands : BindingCommand
        {
            public RemoveOperands() : base("Remove Operands") { }

            public override bool IsValid() { return SelectedRows.OfType<TraversalOperandNode>().Any(o => o.Operand.Owner != null); }

            public override void Execute()
            {
                foreach (BooleanOperand operand in SelectedRows.OfType<TraversalOperandNode>().Select(o => o.Operand).ToList())
                {
                    if (operand.Owner != null)
                    {
                        operand.Owner.RemoveOperand(operand);
                    }
                }
            }
        }
    }

    /// <summary>Selects in the scene the boolean objects whose rows are selected.</summary>
    public static class SelectObjectsInSceneCommand
    {
        public static Command Create() { return new SelectInScene(); }
    }

    /// <summary>Refreshes its data facade when the scene changes.</summary>
    public class SceneBooleanNotificationListener : IDisposable
    {
        private readonly SceneListener mListener = new SceneListener();

        public void SetTargetDataFacade(DataFacade facade) { mListener.SetTargetDataFacade(facade); }

        public void Dispose() { mListener.Dispose(); }
    }
}

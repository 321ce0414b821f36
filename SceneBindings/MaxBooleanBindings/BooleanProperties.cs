/*
 * The boolean explorer's columns (Name, Disable, OperationType, OperationOption, Solo,
 * OSDIterations; all but Name are the operands' settings), the row icon, and the registry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace MaxBooleanBindings
{
    /// <summary>The boolean object's or operand's name; the find target.</summary>
    public static class NameProperty
    {
        /// <summary>
        /// Returns the column key; it must match the name NodeProperty.Name gives the descriptor,
        /// which is the same literal "Name".
        /// </summary>
        public static string GetName() { return "Name"; }

        public static PropertyDescriptor Create()
        {
            // Operand rows read and write their operand's name; any other SceneObjectRow, such as
            // a boolean object's row, falls back to the scene object's own name.
            return NodeProperty.Name<TraversalOperandNode>(o => o.Operand.Name, (o, v) => o.Operand.Name = v);
        }
    }

    /// <summary>The row icon: one for boolean objects, one for operands.</summary>
    public class ThumbnailIconProperty : NodeProperty
    {
        /// <summary>
        /// Operands get a sea-green square, boolean object rows a gray one, and any other row null.
        /// With no setter, the column is read-only. RowIcons caches by color, so each icon is drawn
        /// once and shared.
        /// </summary>
        public ThumbnailIconProperty()
            : base("ThumbnailIcon", typeof(Image),
                   n => n is TraversalOperandNode ? RowIcons.Get(Color.SeaGreen) : n is TraversalSceneNode ? RowIcons.Get(Color.Gray) : null)
        {
        }

        public Size GetCurrentIconSize() { return RowIcons.IconSize; }
    }

    public class SceneBooleanPropertyRegistry : PropertyRegistry
    {
        private static SceneBooleanPropertyRegistry sInstance;

        /// <summary>
        /// The constructor is private, so GetInstance is the only way to get the registry.
        /// </summary>
        private SceneBooleanPropertyRegistry()
        {
            AddProperty(NameProperty.Create());
            // NodeProperty.SetValue converts the editor's value before the setter runs, so the
            // casts receive the column's type: "true" becomes true, and enum text is parsed
            // case-insensitively. Boolean object rows read null in these columns and ignore
            // writes.
            AddOperandProperty("Disable", typeof(bool), o => o.Disable, (o, v) => o.Disable = (bool)v);
            AddOperandProperty("OperationType", typeof(BooleanOperationType), o => o.OperationType,
                               (o, v) => o.OperationType = (BooleanOperationType)v);
            AddOperandProperty("OperationOption", typeof(BooleanOperationOption), o => o.OperationOption,
                               (o, v) => o.OperationOption = (BooleanOperationOption)v);
            AddOperandProperty("Solo", typeof(bool), o => o.Solo, (o, v) => o.Solo = (bool)v);
            AddOperandProperty("OSDIterations", typeof(int), o => o.OSDIterations, (o, v) => o.OSDIterations = (int)v);
        }

        public static SceneBooleanPropertyRegistry GetInstance()
        {
            // The instance is created on the first call and reused after that.
            return sInstance ?? (sInstance = new SceneBooleanPropertyRegistry());
        }

        /// <summary>
        /// Wraps an operand getter and setter so the column applies only to TraversalOperandNode
        /// rows. Other rows get null and their writes are ignored.
        /// </summary>
        private void AddOperandProperty(string name, Type type, Func<BooleanOperand, object> getter, Action<BooleanOperand, object> setter)
        {
            AddProperty(new NodeProperty(name, type,
                n => n is TraversalOperandNode o ? getter(o.Operand) : null,
                (n, v) => { if (n is TraversalOperandNode o) setter(o.Operand, v); }));
        }
    }
}

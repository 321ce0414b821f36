/*
 * A column of a binding's rows: reads (and, where the row allows it, writes) one value of the scene
 * item behind a TraversalNode. Rows the column does not apply to read null and ignore writes.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using ExplorerFramework;

namespace SceneBindings
{
    public class NodeProperty : PropertyDescriptor
    {
        private readonly Type mType;
        private readonly Func<TraversalNode, object> mGetter;
        private readonly Action<TraversalNode, object> mSetter;

        internal NodeProperty(string name, Type type, Func<TraversalNode, object> getter, Action<TraversalNode, object> setter = null)
            : base(name, null)
        {
            mType = type;
            mGetter = getter;
            mSetter = setter;
        }

        /// <summary>The Name column: the name of a <typeparamref name="TRow"/> row's item, or of an object row's object.</summary>
        internal static NodeProperty Name<TRow>(Func<TRow, string> get, Action<TRow, string> set) where TRow : TraversalNode
        {
            return new NodeProperty("Name", typeof(string),
                n => n is TRow r ? get(r) : (n as SceneObjectRow)?.SceneNode.Name,
                (n, v) =>
                {
                    if (n is TRow r) set(r, (string)v);
                    else if (n is SceneObjectRow o) o.SceneNode.Name = (string)v;
                });
        }

        public override Type ComponentType { get { return typeof(TraversalNode); } }

        public override Type PropertyType { get { return mType; } }

        public override bool IsReadOnly { get { return mSetter == null; } }

        public override bool CanResetValue(object component) { return false; }

        public override void ResetValue(object component) { }

        public override bool ShouldSerializeValue(object component) { return false; }

        public override object GetValue(object component)
        {
            TraversalNode node = component as TraversalNode;
            return node == null ? null : mGetter(node);
        }

        public override void SetValue(object component, object value)
        {
            TraversalNode node = component as TraversalNode;
            if (node == null || mSetter == null || value == null)
            {
                return;
            }
            mSetter(node, ConvertTo(value));
            OnValueChanged(component, EventArgs.Empty);
        }

        /// <summary>Editors hand over text or another numeric type; the value is turned into the column's type.</summary>
        private object ConvertTo(object value)
        {
            if (mType.IsInstanceOfType(value) || mType == typeof(object))
            {
                return value;
            }
            if (mType.IsEnum)
            {
                return Enum.Parse(mType, value.ToString(), true);
            }
            return Convert.ChangeType(value, mType, CultureInfo.InvariantCulture);
        }
    }
}

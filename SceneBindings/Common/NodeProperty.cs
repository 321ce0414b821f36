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
    internal sealed class NodeProperty : PropertyDescriptor
    {
        private readonly Type mType;
        private readonly Func<TraversalNode, object> mGetter;
        private readonly Action<TraversalNode, object> mSetter;

        public NodeProperty(string name, Type type, Func<TraversalNode, object> getter, Action<TraversalNode, object> setter = null)
            : base(name, null)
        {
            mType = type;
            mGetter = getter;
            mSetter = setter;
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

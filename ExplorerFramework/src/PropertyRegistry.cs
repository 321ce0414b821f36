/*
 * The columns a binding offers: PropertyDescriptors whose GetValue/SetValue take a TraversalNode as
 * the component. A binding derives a singleton from it and adds its properties in its constructor.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace ExplorerFramework
{
    public abstract class PropertyRegistry
    {
        protected PropertyRegistry()
        {
        }

        /// <summary>
        /// Adds a column; a property with the name of one already added replaces it.
        /// </summary>
        protected void AddProperty(PropertyDescriptor property)
        {
            int index = mProperties.FindIndex(p => p.Name == property.Name);
            if (index >= 0)
            {
                mProperties[index] = property;
            }
            else
            {
                mProperties.Add(property);
            }
        }

        /// <summary>
        /// The registered columns, in the order they were added.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return new PropertyDescriptorCollection(mProperties.ToArray(), true);
        }

        private readonly List<PropertyDescriptor> mProperties = new List<PropertyDescriptor>();
    }
}

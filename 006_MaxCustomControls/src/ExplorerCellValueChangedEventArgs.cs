/*
 * Carries the data for an explorer cell edit: the focused node, the selected nodes, the focused
 * property descriptor and the new value. It also has an IsHandled flag. Every member is a plain
 * read/write property with no checks, so whoever raises the event fills it in, and handlers can
 * read it or set IsHandled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ExplorerFramework;

namespace MaxCustomControls
{
    /// <summary>
    /// ExplorerCellValueChangedEventArgs is used to pass along information about a
    /// CellValueChangedEvent, including information about all relevant columns and rows.
    /// </summary>
    public class ExplorerCellValueChangedEventArgs : EventArgs
    {
        private bool mHandled;
        private TraversalNode mFocusedNode;
        private System.Collections.Generic.List<ExplorerFramework.TraversalNode> mSelectedNodes;
        private object mNewValue;
        private PropertyDescriptor mFocusedProperty;

        /// <summary>
        /// Lets a handler mark the edit as dealt with; it defaults to false.
        /// </summary>
        public bool IsHandled
        {
            get { return mHandled; }
            set { mHandled = value; }
        }

        public TraversalNode FocusedNode
        {
            get { return mFocusedNode; }
            set { mFocusedNode = value; }
        }

        public System.Collections.Generic.List<ExplorerFramework.TraversalNode> SelectedNodes
        {
            get { return mSelectedNodes; }
            // Stores the list reference that is passed in, so later changes to that list show up
            // through this property.
            set { mSelectedNodes = value; }
        }

        public object NewValue
        {
            get { return mNewValue; }
            set { mNewValue = value; }
        }

        public PropertyDescriptor FocusedProperty
        {
            get { return mFocusedProperty; }
            set { mFocusedProperty = value; }
        }
    }
}

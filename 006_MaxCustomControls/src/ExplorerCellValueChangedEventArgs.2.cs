using CSharpUtilities;
using ExplorerFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MaxCustomControls
{
    /// <summary>
    /// Encapsulates information about the a change in value for a cell within the explorer.
    /// </summary>
    public class ExplorerCellValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// If this is true, indicates that the event has been handled and does not need additional processing.
        /// You should check this on all event handlers to avoid duplicating work.
        /// </summary>
        public bool IsHandled
        {
            get { return mHandled; }
            set { mHandled = value; }
        }
        /// <summary>
        /// Starts false, so each new event is unhandled until a handler sets it.
        /// </summary>
        private bool mHandled;

        /// <summary>
        /// The currently focused node
        /// </summary>
        public TraversalNode FocusedNode
        {
            get { return mFocusedNode; }
            set { mFocusedNode = value; }
        }
        private TraversalNode mFocusedNode;

        /// <summary>
        /// The list of all currently selected nodes
        /// </summary>
        public List<TraversalNode> SelectedNodes
        {
            get { return mSelectedNodes; }
            set { mSelectedNodes = value; }
        }
        /// <summary>
        /// The batch handler reads Count with no null check, so this must be set before raising the
        /// event.
        /// </summary>
        private List<TraversalNode> mSelectedNodes;

        /// <summary>
        /// What is the new value for the cell
        /// </summary>
        public object NewValue
        {
            get { return mNewValue; }
            set { mNewValue = value; }
        }
        /// <summary>
        /// The batch handler calls ToString on this, so a null value throws there.
        /// </summary>
        private object mNewValue;

        /// <summary>
        /// Which cell has changed
        /// </summary>
        public PropertyDescriptor FocusedProperty
        {
            get { return mFocusedProperty; }
            set { mFocusedProperty = value; }
        }
        /// <summary>
        /// The batch handler acts only when this matches a property registered with it.
        /// </summary>
        private PropertyDescriptor mFocusedProperty;
    }
}

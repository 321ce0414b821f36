using ExplorerFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace MaxCustomControls
{
    /// <summary>
    /// Exposes the behavior for batching a series of nodes, where adding a numerical suffix is desired.
    /// This is generally used for things like renaming objects - e.g. renaming a selection of four nodes to "B"
    /// would give the focused node "B" and the other nodes ["B01", "B02", "B03"]
    /// </summary>
    internal class NumericSuffixBatchHandler
    {
        /// <summary>
        /// Runs only for multi-node selections on a registered property and not already handled; a
        /// single selection or an unregistered property falls through untouched.
        /// </summary>
        public void HandleExplorerCellValueChanged(object sender, ExplorerCellValueChangedEventArgs e)
        { 
            // Apply the edit to all nodes
            if (!e.IsHandled && e.SelectedNodes.Count > 1 && mProperties != null && mProperties.Contains(e.FocusedProperty))
            {
                // Batching change... Need to loop through all selected nodes, perform each change.
                ManagedServices.AppSDK.BeginHold();
                // Suffixes count only non-focused nodes, so four selected nodes give the focused
                // one the bare value and the rest "01", "02", "03".
                int suffixID = 1; // Start at 1 for change naming
                int prefixLength = e.NewValue.ToString().Length;
                // Capacity of prefix plus four leaves room for a suffix of up to four digits; "00"
                // pads to at least two, so the 100th node gets "100".
                StringBuilder sb = new StringBuilder(e.NewValue.ToString(), prefixLength + 4);

                foreach (TraversalNode node in e.SelectedNodes)
                {
                    if (node != null)
                    {
                        if (node != e.FocusedNode)
                        {
                            // Apply a unique suffix to the property
                            sb.Append(suffixID.ToString("00"));
                            e.FocusedProperty.SetValue(node, sb.ToString());
                            // Trimming back to the prefix length restores the bare value, so each
                            // suffix replaces the last one instead of piling onto it.
                            sb.Remove(prefixLength, sb.Length - prefixLength);
                            suffixID++; // Ensure we generate a unique suffix
                        }
                        else
                        {
                            // Just set the property
                            e.FocusedProperty.SetValue(node, sb.ToString());
                        }
                    }
                }

                // Every SetValue between BeginHold and AcceptHold becomes one undo step named
                // after the property.
                ManagedServices.AppSDK.AcceptHold(string.Format(MaxCustomControlResources.BatchEditFormatString, e.FocusedProperty.Name));
                // Marking handled stops later handlers from applying the same edit again.
                e.IsHandled = true;
            } // Else ignore batch processing
        }

        public void RegisterProperty(PropertyDescriptor property)
        {
            // Skipping duplicates keeps each property registered once.
            if (!mProperties.Contains(property))
            {
                mProperties.Add(property);
            }
        }

        private PropertyDescriptorCollection mProperties = new PropertyDescriptorCollection(null);
    }
}

/*
 * When a registered property is edited with more than one node selected, applies the edited cell
 * value to every selected node. The focused node gets the typed value, and every other node gets
 * that value followed by a two-digit counter. All writes sit between AppSDK.BeginHold and
 * AcceptHold, and the event is then marked handled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using ExplorerFramework;
using ManagedServices;

namespace MaxCustomControls {
    class NumericSuffixBatchHandler {
        private PropertyDescriptorCollection mProperties = new PropertyDescriptorCollection(null);

        public void HandleExplorerCellValueChanged(object sender, ExplorerCellValueChangedEventArgs e) {
            if (e.IsHandled || e.SelectedNodes.Count <= 1 || this.mProperties == null || !this.mProperties.Contains(e.FocusedProperty))
                return;

            AppSDK.BeginHold();
            int i = 1;
            int requiredOrigLength = e.NewValue.ToString().Length;
            StringBuilder newNameBuilder = new StringBuilder(e.NewValue.ToString(), requiredOrigLength + 4);

            foreach (TraversalNode selNode in e.SelectedNodes) {
                if (selNode != null) {
                    if(selNode != e.FocusedNode) {
                        // The counter advances only for non-focused nodes, in selection order,
                        // starting at 01, and grows to three digits past 99. For example, new
                        // value Box with three nodes and the focused one second gives Box01, Box,
                        // Box02.
                        newNameBuilder.Append(i.ToString("00"));
                        e.FocusedProperty.SetValue(selNode, newNameBuilder.ToString());
                        // Trims the builder back to the typed value so the next counter replaces
                        // the previous one instead of being appended after it.
                        newNameBuilder.Remove(requiredOrigLength, newNameBuilder.Length - requiredOrigLength);
                        i++;
                    } else {
                        e.FocusedProperty.SetValue(selNode, newNameBuilder.ToString());
                    }
                }
            }

            AppSDK.AcceptHold(string.Format(MaxCustomControlResources.BatchEditFormatString, e.FocusedProperty.Name));

            e.IsHandled = true;
        }

        public void RegisterProperty(PropertyDescriptor property) {
            if(!this.mProperties.Contains(property)) {
                this.mProperties.Add(property);
            }
        }
    }
}

/*
 * The editor half of the condition list that its InitializeComponentLocal wires: once an in-place
 * editor is shown, it takes the keyboard focus so typing goes straight into the reference value.
 */
using System;

namespace MaxCustomControls.AdvancedSearch
{
    public partial class ConditionListControl
    {
        private void HandleShownEditor(object sender, EventArgs e)
        {
            if (mTreeList.ActiveEditor != null)
            {
                mTreeList.ActiveEditor.Focus();
            }
        }
    }
}

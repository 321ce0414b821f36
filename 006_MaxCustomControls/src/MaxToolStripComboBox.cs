/*
 * A tool-strip combo box drawn with the system flat style. Every constructor ends by attaching a
 * TextFocusHelper, so all three ways of creating it behave the same.
 */
using System.Windows.Forms;
using ManagedServices;

namespace MaxCustomControls
{
    /// <summary>
    /// Max-style combo box for use on a tool strip
    /// </summary>
    public class MaxToolStripComboBox : ToolStripComboBox
    {
        /// <summary>
        /// Held for the lifetime of the combo box, so the helper stays referenced as long as the
        /// control is.
        /// </summary>
        private TextFocusHelper mFocusHelper;

        public MaxToolStripComboBox()
            : base()
        {
            FlatStyle = FlatStyle.System;

            InitializeHelper();
        }

        public MaxToolStripComboBox(Control c)
            : base(c)
        {
            FlatStyle = FlatStyle.System;

            InitializeHelper();
        }

        public MaxToolStripComboBox(string name)
            : base(name)
        {
            FlatStyle = FlatStyle.System;

            InitializeHelper();
        }

        private void InitializeHelper()
        {
            mFocusHelper = new TextFocusHelper(this);
        }
    }
}

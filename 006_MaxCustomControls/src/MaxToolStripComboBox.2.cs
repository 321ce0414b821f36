using CSharpUtilities.SettingsManagement;
using System.Windows.Forms;

namespace MaxCustomControls
{
    /// <summary>
    /// Reimplementation of the regular MaxToolStripComboBox to ensure there are no lingering hotkey
    /// issues.
    /// </summary>
    public class MaxToolStripComboBox : ToolStripComboBox
    {
        /// <summary>
        /// A reference is kept so the helper lives as long as this combo box.
        /// </summary>
        private TextFocusHelper mFocusHelper;

        #region ConstructionDesttuction

        /// <summary>Creates a legacy style combo box in a 'button' on the toolstrip.</summary>
        public MaxToolStripComboBox()
        {
            // The system flat style is set in every constructor, so the combo box draws with the
            // native look.
            this.FlatStyle = System.Windows.Forms.FlatStyle.System;
            InitializeHelper();
        }

        /// <summary>Creates a legacy style combo box in a 'button' on the toolstrip.</summary>
        public MaxToolStripComboBox(Control c)
            : base(c)
        {
            this.FlatStyle = System.Windows.Forms.FlatStyle.System;
            InitializeHelper();
        }

        /// <summary>Creates a legacy style combo box in a 'button' on the toolstrip.</summary>
        public MaxToolStripComboBox(string name)
            : base(name)
        {
            this.FlatStyle = System.Windows.Forms.FlatStyle.System;
            InitializeHelper();
        }

        private void InitializeHelper()
        {
            mFocusHelper = new TextFocusHelper(this);
        }

        #endregion  
    }
}

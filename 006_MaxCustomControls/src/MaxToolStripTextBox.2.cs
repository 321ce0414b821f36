using CSharpUtilities.SettingsManagement;
using System.Windows.Forms;

namespace MaxCustomControls
{
    /// <summary>
    /// Reimplementation of the regular MaxToolStripTextBox to ensure there are no lingering hotkey
    /// issues.
    /// </summary>
    public class MaxToolStripTextBox : ToolStripTextBox
    {
        /// <summary>
        /// A reference is kept so the helper lives as long as this text box.
        /// </summary>
        private TextFocusHelper mFocusHelper;

        #region ConstructionDestruction

        /// <summary>Creates a textbox in a 'button' on the toolstrip.</summary>
        public MaxToolStripTextBox()
        {
            InitializeHelper();
        }

        /// <summary>Creates a textbox in a 'button' on the toolstrip.</summary>
        public MaxToolStripTextBox(Control c)
            : base(c)
        {
            InitializeHelper();
        }

        /// <summary>Creates a textbox in a 'button' on the toolstrip.</summary>
        public MaxToolStripTextBox(string name)
            : base(name)
        {
            InitializeHelper();
        }

        private void InitializeHelper()
        {
            mFocusHelper = new TextFocusHelper(this);
        }

        #endregion
    }
}

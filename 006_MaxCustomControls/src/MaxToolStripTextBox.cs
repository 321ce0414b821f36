/*
 * A tool-strip text box that attaches a TextFocusHelper from each of its three constructors.
 */
using System.Windows.Forms;
using ManagedServices;

namespace MaxCustomControls
{
	public class MaxToolStripTextBox : ToolStripTextBox
    {
        /// <summary>
        /// Kept for the life of the text box, so the helper stays referenced.
        /// </summary>
        private TextFocusHelper mFocusHelper;

		public MaxToolStripTextBox()
			: base()
		{
            InitializeHelper();
		}

        public MaxToolStripTextBox(Control c)
            : base(c)
		{
            InitializeHelper();
		}

        public MaxToolStripTextBox(string name)
            : base(name)
		{
            InitializeHelper();
        }

        private void InitializeHelper()
        {
            mFocusHelper = new TextFocusHelper(this);
        }
    }
}

#region Using Statements

using System;
using System.Windows.Forms;

#endregion

namespace MaxCustomControls
{
    /// <summary> A serializable version of the ExplorerMenuStrip toolstrip.
    /// </summary>
    internal class MaxToolStripState
    {
        #region Public Properties

        /// <summary>
        /// Serializes the fields in a fixed order that TryParse reads back by position. Visible is
        /// currently the only field.
        /// </summary>
        public string ToString(string separator)
        {
            string[] values = { Visible.ToString() };
            return string.Join(separator, values);
        }

        public bool Visible
        {
            get
            {
                return mVisible;
            }
            set
            {
                mVisible = value;
            }
        }

        #endregion Public Properties

        #region Public Static Methods

        /// <summary> Take an array of strings and pull the values for the ExplorerMenuStrip out.
        /// </summary>
        public static MaxToolStripState TryParse(string value, char[] separator)
        {
            // A new state defaults to Visible = true, which is kept when the text is null or
            // empty.
            MaxToolStripState state = new MaxToolStripState();

            if (!string.IsNullOrEmpty(value))
            {
                string[] values = value.Split(separator);

                // A present but unparsable first value hides the strip (false) rather than keeping
                // the default true.
                if (values.Length >= 1 && !bool.TryParse(values[0], out state.mVisible))
                    state.mVisible = false;
            }

            return state;
        }

        #endregion Public Static Methods

        #region Private Member Variables

        /// <summary>
        /// Defaults to visible so a missing saved value shows the toolbar.
        /// </summary>
        private bool mVisible = true;

        #endregion Private Member Variables
    }
}

/*
 * The saved visibility state of a tool strip, turned to and from a separator-joined string. Only
 * the first field, Visible, is written or read, so the format can gain fields at the end.
 */
using System;
using CSharpUtilities;

namespace MaxCustomControls
{
    class MaxToolStripState
    {
        private bool mVisible = true;

        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; }
        }

        public string ToString(string separator)
        {
            string[] lStrings = 
            {
                Visible.ToString(),
            };

            return string.Join(separator, lStrings);
        }

        /// <summary>
        /// Parsing is lenient but not symmetric with the default. Null or empty input keeps the
        /// default Visible of true, while a first field that does not parse gives false. For
        /// example, "False;x" gives false, "" gives true, and "yes" gives false.
        /// </summary>
        public static MaxToolStripState TryParse(string value, char[] separator)
        {
            MaxToolStripState lState = new MaxToolStripState();

            if (!string.IsNullOrEmpty(value))
            {
                string[] lSplit = value.Split(separator);
                if (lSplit.Length >= 1)
                {
                    // bool.TryParse sets its output to false on failure, and the next line makes
                    // that explicit.
                    if (!bool.TryParse(lSplit[0], out lState.mVisible))
                    {
                        lState.mVisible = false;
                    }
                }
            }

            return lState;
        }
    }
}

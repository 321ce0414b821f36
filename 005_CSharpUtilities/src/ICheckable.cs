using System;
using System.Windows.Forms;

namespace CSharpUtilities
{
    /// <summary>
    /// Represents the ability to be checked, or unchecked, by a user interface.
    /// </summary>
    public interface ICheckable
    {
        /// <summary>
        /// Determines whether this instance is checked.
        /// </summary>
        /// <value>true if this instance is checked; otherwise, false.</value>
        bool Checked { get; set; }
        /// <summary>
        /// Occurs when the <see cref="Checked"/> property changes.
        /// </summary>
        event EventHandler CheckedChanged;
    }
}

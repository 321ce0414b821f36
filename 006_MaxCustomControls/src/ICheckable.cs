/*
 * Contract for a checked flag with a change notification.
 */
using System;
namespace MaxCustomControls
{
    interface ICheckable
    {
        bool Checked
        {
            get;
            set;
        }

        event EventHandler CheckedChanged;
    }
}

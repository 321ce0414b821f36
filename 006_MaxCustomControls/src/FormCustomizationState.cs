/*
 * Saved state of a top-level explorer window: its size, location and window state (normal,
 * minimized, maximized), plus the child states of what the window holds. Values travel as strings
 * in the property dictionary, the same way ExplorerCustomizationState stores its sizes and points.
 * An empty size or location is not written, and loading leaves the current value for a missing or
 * unreadable entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MaxCustomControls
{
    /// <summary>
    /// Saves by adding its entries to the dictionary from the base SaveProperties, and loads only
    /// after the base LoadProperties accepts the same dictionary, then reads size, location and
    /// window state in that order. Each value is read independently by key.
    /// </summary>
    public class FormCustomizationState : BaseCustomizationState
    {
        /// <summary>
        /// The enum member names, through ToString, are the dictionary keys, so renaming a member
        /// orphans values saved under the old name.
        /// </summary>
        public enum FormPropertyKeys
        {
            FormSize,
            FormLocation,
            FormWindowState,
        }

        public FormCustomizationState()
        {
            // Identifies this state as "Form" among saved customization states.
            StateName = FormCustomizationStateName;
        }

        public Size FormSize
        {
            get { return mFormSize; }
            set { mFormSize = value; }
        }

        public Point FormLocation
        {
            get { return mFormLocation; }
            set { mFormLocation = value; }
        }

        public FormWindowState FormWindowState
        {
            get { return mFormWindowState; }
            set { mFormWindowState = value; }
        }

        public override Dictionary<string, string> SaveProperties()
        {
            Dictionary<string, string> result = base.SaveProperties();
            // Size.IsEmpty holds only for 0 by 0, so a 0 by 0 size is left out and loading keeps
            // the current size.
            if (!mFormSize.IsEmpty)
            {
                result[FormPropertyKeys.FormSize.ToString()] =
                    string.Join(CustomizationUtilities.Separator, CustomizationUtilities.ConvertSizeToStringArray(mFormSize));
            }
            if (!mFormLocation.IsEmpty)
            {
                result[FormPropertyKeys.FormLocation.ToString()] =
                    string.Join(CustomizationUtilities.Separator, CustomizationUtilities.ConvertPointToStringArray(mFormLocation));
            }
            // The window state is always written by name, for example "Maximized", even when it is
            // Normal.
            result[FormPropertyKeys.FormWindowState.ToString()] = mFormWindowState.ToString();
            return result;
        }

        public override bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            // A null dictionary, or one the base rejects, reports failure and changes none of the
            // three values.
            if (aPropertySet == null || !base.LoadProperties(aPropertySet))
            {
                return false;
            }

            string value;
            // An ArgumentException ends the reading, so entries after the failing one keep their
            // current values but the load still reports success.
            try
            {
                if (aPropertySet.TryGetValue(FormPropertyKeys.FormSize.ToString(), out value))
                {
                    mFormSize = CustomizationUtilities.ConvertStringArrayToSize(value.Split(CustomizationUtilities.kValueSeparator));
                }
                if (aPropertySet.TryGetValue(FormPropertyKeys.FormLocation.ToString(), out value))
                {
                    mFormLocation = CustomizationUtilities.ConvertStringArrayToPoint(value.Split(CustomizationUtilities.kValueSeparator));
                }
                if (aPropertySet.TryGetValue(FormPropertyKeys.FormWindowState.ToString(), out value))
                {
                    // Parsing ignores case, so "maximized" gives FormWindowState.Maximized; an
                    // unknown name throws ArgumentException.
                    mFormWindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), value, true);
                }
            }
            catch (ArgumentException)
            {
            }
            // Missing keys are not a failure: the method returns true as soon as the base accepts
            // the dictionary.
            return true;
        }

        private static readonly string FormCustomizationStateName = "Form";

        private Size mFormSize = Size.Empty;
        private Point mFormLocation = Point.Empty;
        private FormWindowState mFormWindowState = FormWindowState.Normal;
    }
}

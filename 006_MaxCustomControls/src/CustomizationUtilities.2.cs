#region Using Statements

using System;
using System.Drawing;
using System.Text;

#endregion

namespace MaxCustomControls
{
    /// <summary> Common utility method/variables for Customization save/load
    /// </summary>
    internal class CustomizationUtilities
    {
        /// <summary>
        /// Parses a Boolean value, returning false when the string is not
        /// a valid Boolean.
        /// </summary>
        public static bool LoadBoolean(string value)
        {
            try
            {
                // Accepts "True"/"False" in any case. Other text gives false. A null value is not
                // caught by this handler, because bool.Parse throws ArgumentNullException for
                // null.
                return bool.Parse(value);
            }
            catch (FormatException)
            {
                return false;
            }
        }
        
        #region Serializing Methods

        public static string[] ConvertSizeToStringArray(Size size)
        {
            return ConvertTwoIntsToStringArray(size.Width, size.Height);
        }

        public static string[] ConvertPointToStringArray(Point point)
        {
            return ConvertTwoIntsToStringArray(point.X, point.Y);
        }

        /// <summary>
        /// Missing or short input gives Size.Empty. An entry that does not parse becomes 0, for
        /// example {"12","x"} gives 12x0.
        /// </summary>
        public static Size ConvertStringArrayToSize(string[] values)
        {
            if (values == null || values.Length < 2)
                return Size.Empty;

            int width;
            int height;
            int.TryParse(values[0], out width);
            int.TryParse(values[1], out height);
            return new Size(width, height);
        }

        /// <summary>
        /// Same rules as for Size: {"5","7"} gives (5,7), and an unparsable coordinate becomes 0.
        /// </summary>
        public static Point ConvertStringArrayToPoint(string[] values)
        {
            if (values == null || values.Length < 2)
                return Point.Empty;

            int x;
            int y;
            int.TryParse(values[0], out x);
            int.TryParse(values[1], out y);
            return new Point(x, y);
        }

        private static string[] ConvertTwoIntsToStringArray(int value1, int value2)
        {
            // Uses the current culture's integer formatting, matching int.TryParse on load.
            return new[] { value1.ToString(), value2.ToString() };
        }

        #endregion

        #region Misc Methods

        /// <summary>
        /// Returns the string representation of the character limiter. ','
        /// </summary>
        public static string Separator
        {
            get
            {
                return separator;
            }
        }

        #endregion

        #region GUI Customization Externalization Methods/Variables
        // The following are the values that are used as replacements for special characters in the XML storage.
        private static readonly string kEqualityReplacer = "&eq;";
        private static readonly string kCommaReplacer = "&comma;";
        private static readonly string kAmpersandReplacer = "&amp;";

        // Delimeter used to separate values that are stored and converted back and forth between arrays and strings.
        public static readonly char[] kValueSeparator = {','};
        /// <summary>
        /// The separator as a string, for joining values, for example "10,20" for a size of 10x20.
        /// </summary>
        private static readonly string separator = new string(kValueSeparator);

        /// <summary>
        /// Converts special characters such as "= , " into "&amp;eq &amp;comma &amp;".  By doing this we can store
        /// these characters in XML without breaking the XML structure.
        /// </summary>
        public static string ConvertValueToWriteSafe(string aValueToWrite)
        {
            StringBuilder convertValue = new StringBuilder(aValueToWrite);
            // The ampersand is escaped first, so the "&" inside the replacement tokens added next
            // is not escaped again. For example, "a=b" becomes "a&eq;b".
            convertValue.Replace("&", kAmpersandReplacer);
            convertValue.Replace("=", kEqualityReplacer);
            convertValue.Replace(",", kCommaReplacer);
            return convertValue.ToString();
        }

        /// <summary>
        /// Converts characters such as "&amp;eq; &amp;comma; &amp;" back into their natural components
        /// ("= , &amp;").
        /// </summary>
        public static string ConvertWriteSafeToValue(string aValueToConvert)
        {
            StringBuilder convertValue = new StringBuilder(aValueToConvert);
            // Reverses ConvertValueToWriteSafe. For example, "a&comma;b" becomes "a,b".
            convertValue.Replace(kAmpersandReplacer, "&");
            convertValue.Replace(kEqualityReplacer, "=");
            convertValue.Replace(kCommaReplacer, ",");
            return convertValue.ToString();
        }

        #endregion
    }
}

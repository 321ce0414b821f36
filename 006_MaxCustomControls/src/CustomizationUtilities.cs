/*
 * Provides static helpers that turn customization values into strings and back. It covers
 * booleans, Size and Point, and escapes text that must survive inside the comma-separated,
 * '='-delimited format. Size and Point are written as two-element string arrays and read back
 * leniently. ConvertValueToWriteSafe and ConvertWriteSafeToValue are the escaping pair, and
 * Separator exposes the comma joiner.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using ManagedServices;
using ExplorerFramework;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls
{
    /// <summary>
    /// Utility class for handling customization of the explorer control
    /// </summary>
    internal class CustomizationUtilities
    {
        private static readonly string kEqualityReplacer = "&eq;";
        private static readonly string kCommaReplacer = "&comma;";
        private static readonly string kAmpersandReplacer = "&amp;";

        public static readonly char[] kValueSeparator = new char[] { ',' };

        private static readonly string separator = new string(kValueSeparator);

        /// <summary>
        /// bool.Parse accepts "true" or "false" in any case, with surrounding whitespace allowed;
        /// any other text gives false instead of an exception.
        /// </summary>
        public static bool LoadBoolean(string value)
        {
            try
            {
                return bool.Parse(value);
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public static string[] ConvertSizeToStringArray(System.Drawing.Size size)
        {
            return ConvertTwoIntsToStringArray(size.Width, size.Height);
        }

        public static string[] ConvertPointToStringArray(System.Drawing.Point point)
        {
            return ConvertTwoIntsToStringArray(point.X, point.Y);
        }

        public static Size ConvertStringArrayToSize(string[] values)
        {
            // Fewer than two entries gives Size.Empty, and entries after the second are ignored. A
            // failed TryParse leaves its value at 0, so {"640","abc"} gives Size(640, 0).
            if (values == null || values.Length < 2)
            {
                return System.Drawing.Size.Empty;
            }

            int width;
            int.TryParse(values[0], out width);

            int height;
            int.TryParse(values[1], out height);
            return new Size(width, height);
        }

        public static Point ConvertStringArrayToPoint(string[] values)
        {
            // Same lenient rules as the Size reader: {"12","x"} gives Point(12, 0).
            if (values == null || values.Length < 2)
            {
                return Point.Empty;
            }

            int x;
            int.TryParse(values[0], out x);

            int y;
            int.TryParse(values[1], out y);
            return new Point(x, y);
        }

        private static string[] ConvertTwoIntsToStringArray(int value1, int value2)
        {
            return new string[] { value1.ToString(), value2.ToString() };
        }

        public static string Separator
        {
            get { return separator; }
        }

        public static string ConvertValueToWriteSafe(string aValueToWrite)
        {
            StringBuilder valueBuilder = new StringBuilder(aValueToWrite);
            // "&" is escaped first so that the ampersands the next two replacements insert are not
            // escaped again; "a=b,c" becomes "a&eq;b&comma;c".
            valueBuilder.Replace("&", kAmpersandReplacer);
            valueBuilder.Replace("=", kEqualityReplacer);
            valueBuilder.Replace(",", kCommaReplacer);

            return valueBuilder.ToString();

        }

        public static string ConvertWriteSafeToValue(string aValueToConvert)
        {
            StringBuilder valueBuilder = new StringBuilder(aValueToConvert);

            // Reverses the three escapes, so "x&eq;1&comma;2" comes back as "x=1,2".
            valueBuilder.Replace(kAmpersandReplacer, "&");
            valueBuilder.Replace(kEqualityReplacer, "=");
            valueBuilder.Replace(kCommaReplacer, ",");

            return valueBuilder.ToString();
        }
    }
}

/*
 * Escapes and unescapes condition values so they can sit inside text that is split on '|', ',' and
 * '/'. On write, each of these characters and '&' is swapped for an entity-like token, and on read
 * it is swapped back. Typed values go through their string form first.
 */
using System;
using System.Text;
using MaxCustomControls.AdvancedSearch;
namespace MaxCustomControls.AdvancedSearch
{
    public class ConditionSerializer
    {
        /// <summary>
        /// These are the same characters that SerializeString escapes, so an escaped value never
        /// contains a separator.
        /// </summary>
        public static readonly char[] kConditionSeparator = { '|' };
        public static readonly char[] kConditionSubSeparator = { ',' };
        public static readonly char[] kReferenceValueSeparator = { '/' };

        private static readonly string kSeparatorReplacer = "&sepa;";
        private static readonly string kCommaReplacer = "&comma;";
        private static readonly string kAmpersandReplacer = "&amp;";
        private static readonly string kSlashReplacer = "&slash;";

        public static bool ParseBool(string serializedValueText)
        {
            return bool.Parse(ParseString(serializedValueText));
        }

        public static byte ParseByte(string serializedValueText)
        {
            return byte.Parse(ParseString(serializedValueText));
        }

        /// <summary>
        /// ToString and Parse both use the current culture, so a decimal reads back correctly only
        /// under the culture it was written with.
        /// </summary>
        public static decimal ParseDecimal(string serializedValueText)
        {
            return decimal.Parse(ParseString(serializedValueText));
        }

        /// <summary>
        /// The ampersand token is restored last. A literal "&amp;sepa;" is saved as
        /// "&amp;amp;sepa;", which the earlier replacements leave alone. It then becomes
        /// "&amp;sepa;" again rather than "|".
        /// </summary>
        public static string ParseString(string aValueToConvert)
        {
            StringBuilder replacer = new StringBuilder(aValueToConvert);
            replacer.Replace(kSeparatorReplacer, "|");
            replacer.Replace(kCommaReplacer, ",");
            replacer.Replace(kSlashReplacer, "/");
            replacer.Replace(kAmpersandReplacer, "&");

            return replacer.ToString();
        }

        public static string SerializeBool(bool value)
        {
            return SerializeString(value.ToString());
        }

        public static string SerializeByte(byte value)
        {
            return SerializeString(value.ToString());
        }

        public static string SerializeDecimal(decimal value)
        {
            return SerializeString(value.ToString());
        }

        /// <summary>
        /// The ampersand is escaped first, so the '&amp;' inside tokens added afterwards is not
        /// escaped again. For example, "a|b" becomes "a&amp;sepa;b", not "a&amp;amp;sepa;b".
        /// </summary>
        public static string SerializeString(string aValueToWrite)
        {
            StringBuilder replacer = new StringBuilder(aValueToWrite);
            replacer.Replace("&", kAmpersandReplacer);
            replacer.Replace("/", kSlashReplacer);
            replacer.Replace(",", kCommaReplacer);
            replacer.Replace("|", kSeparatorReplacer);

            return replacer.ToString();
        }
    }
}

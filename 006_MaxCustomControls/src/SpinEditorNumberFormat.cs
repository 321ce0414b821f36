/*
 * Formats decimal values for a spin editor. GetFormat returns this object as the ICustomFormatter,
 * so composite formatting routes values through Format. When the format string equals the name of
 * TypeCode.Decimal, the value is written with three fixed decimals, and a regular expression built
 * for the current culture's decimal separator then trims trailing zeros. Other format strings fall
 * back to the value's own ToString.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MaxCustomControls
{
    /// <summary>
    /// Class to format the output of a number spin edit control to less than or equal to 0.001 (3 decimal) points
    /// </summary>
    /// <remarks>This is the reason we cannot use RoundDecimalToString. This handles the 'round trip' from string, to decimal, and back to string.</remarks>
    /// <remarks>It is intended that we are not using F2 formatting, so that we can display 1234.5333250 as 1234.533 or 1234.533325</remarks>
    internal class SpinEditorNumberFormat : ICustomFormatter, IFormatProvider
    {
        public SpinEditorNumberFormat()
        {
            CultureInfo localSpace = CultureInfo.CurrentCulture;
            // The pattern matches a sign, the integer digits, the separator and one digit, then
            // either a zero followed by a nonzero digit or up to two nonzero digits; on F3 text,
            // 1.230 gives 1.23, 1.203 stays 1.203 and 1.000 keeps one decimal as 1.0.
            String pattern = @"[-+]?\d+\" + localSpace.NumberFormat.NumberDecimalSeparator +@"\d(0[1-9]|[1-9]{0,2})";  // We want a floating point, followed by no more than a three digit number with no trailing zeros.
            try
            {
                mRegex = new Regex( pattern );
            }
            catch (Exception )
            {
                throw;
            }
        }


        #region IFormatProvider & ICustomFormatter Implementation
      /// <summary>
      /// If the requesting interface is ICustomFormatter, this is a request for a custom implementation of IFormatProvider, so return self
      /// </summary>
      /// <param name="argType">interface being requested</param>
      /// <returns>ICustomFormatter, else null</returns>
        public object? GetFormat(Type? argType)
        {
            if (argType == typeof(ICustomFormatter))
            { 
                return this;
            }
            return null;
        }

      /// <summary>
      /// Handles all interface requests (HH:MM:SS, ##0, etc.)
      /// </summary>
      /// <param name="formatString">Format string to process</param>
      /// <param name="argToBeFormatted">currently always a decimal</param>
      /// <param name="provider">culture information</param>
      /// <returns></returns>
        public String Format(string? formatString, object? argToBeFormatted, IFormatProvider? provider)
        {
            if (formatString == null)
            {
               IFormattable? fastToString = argToBeFormatted as IFormattable;
               // With no format string the value formats itself, passing the provider when it is
               // IFormattable and using plain ToString otherwise.
               return (fastToString != null) ? fastToString.ToString(formatString, provider) : argToBeFormatted.ToString(); 
            }
            if (formatString == TypeCode.Decimal.ToString())
            {  // Format with F3, then strip off trailing zeros
                // F3 rounds before trimming, for example 2.0004 becomes 2.000 and the match then
                // returns 2.0.
                String tempFormat = Convert.ToDecimal(argToBeFormatted).ToString(kNumberOfDecimals, provider);
                return mRegex.Match(tempFormat).Value;
            }

            return argToBeFormatted.ToString();
        }
        #endregion

        /// <summary>
        /// Three fixed decimals, the most the trimming pattern can keep.
        /// </summary>
        private static readonly String kNumberOfDecimals = "F3";
        private Regex mRegex;

    }
}

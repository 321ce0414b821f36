using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MaxCustomControls
{
	/// <summary>
	/// Used by SceneExplorer plugin. Purpose is to set the default number of decimals to display for SpinFloat values.
	/// </summary>
	class SpinEditorNumberFormat : ICustomFormatter, IFormatProvider
	{
		private static readonly string	kNumberOfDecimals = "F3";

		private Regex mRegex;

		public SpinEditorNumberFormat()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;

			// Matches an optional sign and digits, then the culture's decimal separator and the
			// first decimal digit. After that it takes either "0" plus a nonzero digit, or up to
			// two nonzero digits. For example, "1.500" gives "1.5", "1.250" gives "1.25", "1.205"
			// gives "1.205" and "2.000" gives "2.0".
			string regExpr = @"[-+]?" + @"\d+" + @"\" + culture.NumberFormat.NumberDecimalSeparator + @"\d(0[1-9]|[1-9]{0,2})";
			try
			{
				mRegex = new Regex(regExpr);
			}
			catch (Exception)
			{
				throw;
			}
		}

		#region IFormatProvider Members

		/// <summary>
		/// Part of IFormatProvider Interface for returning the object that will format the provided object type.
		/// </summary>
		/// <param name="argType"></param>
		/// <returns></returns>
		public object GetFormat(Type argType)
		{
			// The provided object type wants this object to do its formatting, so return this formatter.
			if (argType == typeof(ICustomFormatter))
			{
				return this;
			}

			// Not the object we were expecting, so return null.
			return null;
		}

		#endregion

		#region ICustomFormatter Members

		public string Format(string formatString, object argToBeFormatted, IFormatProvider provider)
		{
			// Tests the IFormattable. The default system ToString() method ignores the formatString so we need to check formatString.
			if (((Equals(formatString, null) == true) && (argToBeFormatted is IFormattable)))
				return ((IFormattable)argToBeFormatted).ToString(formatString, provider);

			// The preferred type is float (which includes objects of type Decimal). 
			if (formatString == TypeCode.Decimal.ToString())
			{
				// Formatted to exactly three decimals before trimming. An argument
				// Convert.ToDecimal cannot handle throws here.
				string floatString = Convert.ToDecimal(argToBeFormatted).ToString(kNumberOfDecimals, provider);

				// Use regex to remove trailing zeros.
				string value = mRegex.Match(floatString).Value;
				return value;
			}

			// If we get here then something unexpected occurred, so just return the ToString();
			return argToBeFormatted.ToString();
		}
		#endregion
	}
}

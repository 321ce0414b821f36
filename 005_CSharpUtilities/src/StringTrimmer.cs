using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace CSharpUtilities
{
	#region StringTrimmer

	[ValueConversion(typeof(string), typeof(string))]
	public class StringTrimmer : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Null becomes an empty string, so the target shows empty text instead of nothing.
			if (value == null)
			{
				return String.Empty;
			}

			// UnsetValue is passed through unchanged so that it is not turned into its ToString
			// text and trimmed.
			if (DependencyProperty.UnsetValue == value)
			{
				return DependencyProperty.UnsetValue;
			}

			return value.ToString().Trim();
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}

	#endregion
}

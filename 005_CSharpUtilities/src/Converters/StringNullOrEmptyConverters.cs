using System;
using System.Globalization;
using System.Windows.Data;

namespace CSharpUtilities.Converters
{
  /// <summary>
  /// True when the value is null or the empty string; any other value, string or not, gives false.
  /// </summary>
  [ValueConversion(typeof(string), typeof(bool))]
  public class StringNullOrEmpty : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return value == null || string.Empty.Equals(value);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }

  /// <summary>
  /// The inverse of StringNullOrEmpty.
  /// </summary>
  [ValueConversion(typeof(string), typeof(bool))]
  public class StringNotNullOrEmpty : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return !(value == null || string.Empty.Equals(value));
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}

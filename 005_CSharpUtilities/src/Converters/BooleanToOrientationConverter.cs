using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace CSharpUtilities.Converters
{
  /// <summary>
  /// Converts a boolean to an orientation: true or no value gives Horizontal, false gives Vertical.
  /// </summary>
  [ValueConversion(typeof(bool), typeof(Orientation))]
  public class BooleanToOrientationConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return (value as bool?) == false ? Orientation.Vertical : Orientation.Horizontal;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return (value as Orientation?) != Orientation.Vertical;
    }
  }
}

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace CSharpUtilities.Converters
{
  /// <summary>
  /// Base of the logical multi-value converters. A missing array or any null value gives
  /// DependencyProperty.UnsetValue. Otherwise the booleans are read in order until one equals
  /// the deciding value, which settles the result without reading the rest.
  /// </summary>
  public abstract class LogicalMultiValueConverter : IMultiValueConverter
  {
    private readonly bool mDecidingValue;
    private readonly bool mNegate;

    protected LogicalMultiValueConverter(bool decidingValue, bool negate)
    {
      mDecidingValue = decidingValue;
      mNegate = negate;
    }

    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      if (values == null || Array.IndexOf(values, null) >= 0)
      {
        return DependencyProperty.UnsetValue;
      }

      bool result = !mDecidingValue;
      foreach (object value in values)
      {
        if ((bool)value == mDecidingValue)
        {
          result = mDecidingValue;
          break;
        }
      }
      return result != mNegate;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }

  /// <summary>
  /// True when every value is true.
  /// </summary>
  public class AndMultiValueConverter : LogicalMultiValueConverter
  {
    public AndMultiValueConverter() : base(false, false) { }
  }

  /// <summary>
  /// False when every value is true, else true.
  /// </summary>
  public class NAndMultiConverter : LogicalMultiValueConverter
  {
    public NAndMultiConverter() : base(false, true) { }
  }

  /// <summary>
  /// True when any value is true.
  /// </summary>
  public class OrMultiValueConverter : LogicalMultiValueConverter
  {
    public OrMultiValueConverter() : base(true, false) { }
  }
}

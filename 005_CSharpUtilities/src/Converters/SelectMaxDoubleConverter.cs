using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace CSharpUtilities.Converters
{
  /// <summary>
  /// Selects tehe maximum double value of a given double array.
  /// </summary>
  public class SelectMaxDoubleConverter : MarkupExtension, IMultiValueConverter
  {
    /// <summary>
    /// Shared converter instance provided by the markup extension.
    /// </summary>
    private static readonly SelectMaxDoubleConverter Converter = new SelectMaxDoubleConverter();

    /// <summary>
    /// Converts all double values into one double value.
    /// returns first value of order descended list
    /// </summary>
    /// <param name="values">all double values to be checked.</param>
    /// <param name="targetType">not used.</param>
    /// <param name="parameter">not used.</param>
    /// <param name="culture">not used.</param>
    /// <returns>max value from given array</returns>
    public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // Every element must be a double. A single int, null or string makes the whole result
      // UnsetValue, with no conversion.
      for (int i = 0; i < values.Length; i++)
      {
        if (!(values[i] is double))
        {
          return DependencyProperty.UnsetValue;
        }
      }

      // The sort compares boxed objects through the default comparer, and this works because the
      // loop above guarantees they are all doubles. NaN sorts lowest, so it never becomes the
      // maximum unless every value is NaN.
      var orderedBy = values.OrderByDescending(s => s);
      // An empty input array ends here with UnsetValue.
      if (orderedBy.Count() == 0)
      {
        return DependencyProperty.UnsetValue;
      }

      if (!(orderedBy.ElementAt(0) is double))
      {
        return DependencyProperty.UnsetValue;
      }

      // For example, {1.5, 3.0, 2.0} gives 3.0. Each call to Count and ElementAt re-runs the sort.
      return (double)orderedBy.ElementAt(0);
    }

    /// <summary>
    /// Attention, not used
    /// </summary>
    /// <param name="value"> not used.</param>
    /// <param name="targetTypes"> not used.</param>
    /// <param name="parameter"> not used.</param>
    /// <param name="culture"> not used.</param>
    /// <returns>Never returns.</returns>
    /// <exception cref="System.NotImplementedException">not supported.</exception>
    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new System.NotImplementedException();
    }

    /// <summary>
    /// Provides the value.
    /// </summary>
    /// <param name="serviceProvider">The service provider.</param>
    /// <returns>converter</returns>
    public override object ProvideValue(IServiceProvider serviceProvider)
    {
      // Every XAML use gets the same shared instance, so the converter must hold no state for a
      // single use.
      return Converter;
    }
  }
}

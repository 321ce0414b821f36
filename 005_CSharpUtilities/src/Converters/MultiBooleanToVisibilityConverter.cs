using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Data;

namespace CSharpUtilities.Converters
{
  /// <summary>
  /// Convertes an array of booleans to logical ANDed boolean visibility,
  /// that is all booleans must be true to result in a visible state.
  /// </summary>
  [ValueConversion(typeof(bool), typeof(Visibility))]
  [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Use with XAML")]
  public class MultiBooleanToVisibilityConverter : System.Windows.Data.IMultiValueConverter
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="MultiBooleanToVisibilityConverter" /> class.
    /// </summary>
    public MultiBooleanToVisibilityConverter()
    {
      // Defaults to AND, so a converter declared in XAML without setting LogicalAnd needs every
      // value to be true.
      this.LogicalAnd = true;
    }

    /// <summary>
    /// Converts all boolean values into one visibility value.
    /// </summary>
    /// <param name="values">all bool values to be checked.</param>
    /// <param name="targetType">not used.</param>
    /// <param name="parameter">not used.</param>
    /// <param name="culture">not used.</param>
    /// <returns>
    /// The resulting visibility.
    /// </returns>
    public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // The starting value is true for AND and false for OR. So an empty array gives Visible in
      // AND mode and Collapsed in OR mode.
      bool returnValue = this.LogicalAnd;
      for (int i = 0; i < values.Length; i++)
      {
        // Any element that is not a bool, null included, hides the target at once, whatever the
        // mode. In OR mode this happens only if no earlier element was true.
        if (!(values[i] is bool))
        {
          return this.ConvertBooleanToVisibility(false);
        }

        bool value = (bool)values[i];

        if (this.LogicalAnd)
        {
          returnValue &= value;
          // Short-circuits on the first false, so later elements, even non-bool ones, are never
          // looked at.
          if (returnValue == false)
          {
            return this.ConvertBooleanToVisibility(false);
          }
        }
        else
        {
          returnValue |= value;
          // Short-circuits on the first true. Later non-bool elements then cannot force Collapsed.
          if (returnValue)
          {
            return this.ConvertBooleanToVisibility(true);
          }
        }
      }

      return this.ConvertBooleanToVisibility(returnValue);
    }

    /// <summary>
    /// Converts a Boolean value to a Visibility value.
    /// </summary>
    /// <param name="aValue">The value.</param>
    /// <returns>
    /// Converted value
    /// </returns>
    private Visibility ConvertBooleanToVisibility(bool aValue)
    {
      if (!aValue)
      {
        // Collapsed, not Hidden, so a hidden element also gives up its layout space.
        return Visibility.Collapsed;
      }

      return Visibility.Visible;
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
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2#", Justification = "Not Supported")]
    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new System.NotImplementedException();
    }

    /// <summary>
    /// Gets or sets a value indicating whether an ANDed boolean visibility is to be used, that is all booleans must be true to result in a visible state, or an ORed boolean visibility, that is just one boolean must be true to result in a visible state, resulting logical state is then boolean to visibility converted - true = Visibility.Visible false = Visibility.Collapssed.
    /// </summary>
    /// <value>
    /// <c>true</c> if [logical and]; otherwise, <c>false</c>.
    /// </value>
    public bool LogicalAnd { get; set; }
  }
}

using System;
using System.Windows;
using System.Windows.Data;

namespace CSharpUtilities.Converters
{
  /// <summary>
  /// Converter that converts Enum values to strings.
  /// </summary>
  [ValueConversion(typeof(Enum), typeof(string))]
  public class EnumConverter : IValueConverter
  {
    /// <summary>
    /// Array the available values in resource dictionary.
    /// </summary>
    private string[] mAvailableValues;

    /// <summary>
    /// Dictionary with reference values.
    /// </summary>
    private ResourceDictionary mReferenceDictionary;

    /// <summary>
    /// Gets or sets the type of the enum.
    /// </summary>
    /// <value>
    /// The type of the enum.
    /// </value>
    public Type EnumType { get; set; }

    /// <summary>
    /// Gets or sets the resource dictionary.
    /// </summary>
    /// <value>
    /// The resource dictionary.
    /// </value>
    public ResourceDictionary ReferenceDictionary
    {
      get
      {
        return mReferenceDictionary;
      }

      set
      {
        // Setting the same dictionary instance again changes nothing. Setting a new one clears
        // any AvailableValues that were already loaded so they are reloaded from it.
        if (value == mReferenceDictionary)
        {
          return;
        }

        mReferenceDictionary = value;
        mAvailableValues = null;
      }
    }

    /// <summary>
    /// Converts the specified value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="targetType">Type of the target.</param>
    /// <param name="parameter">The parameter.</param>
    /// <param name="culture">The culture.</param>
    /// <returns>convert value</returns>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // Returns UnsetValue when no dictionary or no EnumType is set. If both are set but the key
      // is missing, it throws instead.
      if (!CheckPreconditions())
      {
        return DependencyProperty.UnsetValue;
      }

      Array values = Enum.GetValues(EnumType);
      // The resource list must have exactly one entry per enum member, in declaration order, or
      // this throws.
      CheckArrayLength(values);

      // Maps by position: the enum value's index becomes the index into the text list. A value
      // that is not in the enum gives index -1, and the array access then throws.
      return this.AvailableValues[Array.IndexOf(values, value)];
    }

    /// <summary>
    /// Converts the back.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="targetType">Type of the target.</param>
    /// <param name="parameter">The parameter.</param>
    /// <param name="culture">The culture.</param>
    /// <returns>back converted value</returns>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (!CheckPreconditions())
      {
        return DependencyProperty.UnsetValue;
      }

      Array values = Enum.GetValues(EnumType);
      CheckArrayLength(values);

      // The reverse lookup matches the text exactly. If the text is not in the list, the index is
      // -1 and GetValue throws.
      return values.GetValue(Array.IndexOf(this.AvailableValues, value));
    }

    /// <summary>
    /// Checks the array length.
    /// </summary>
    /// <param name="enumValues">The enum values.</param>
    /// <exception cref="System.Exception">The number of values does not match the enum length for class  + this.EnumType.Name.</exception>
    private void CheckArrayLength(Array enumValues)
    {
      if (this.AvailableValues.Length != enumValues.Length)
      {
        throw new Exception("The number of values does not match the enum length for class " + this.EnumType.Name);
      }
    }

    /// <summary>
    /// Gets the available values.
    /// </summary>
    /// <value>
    /// The available values.
    /// </value>
    public string[] AvailableValues
    {
      get
      {
        if (mAvailableValues == null)
        {
          // Loaded lazily once and then cached. Later changes to EnumType do not refresh it;
          // assigning a new ReferenceDictionary does.
          this.GenerateAvailableValues();
        }

        // This can still be null if the preconditions failed, and then callers that use Length
        // throw.
        return this.mAvailableValues;
      }

      set
      {
        mAvailableValues = value;
      }
    }

    /// <summary>
    /// Generates the available values.
    /// </summary>
    private void GenerateAvailableValues()
    {
      if (!CheckPreconditions())
      {
        return;
      }

      // The resource is looked up under the enum type's full name, and its value must be a string.
      // A different resource type makes the cast throw.
      string loadedValues = (string)ReferenceDictionary[GetLookupKey()];
      // Split on commas with no trimming. For example, "A, B" gives "A" and " B", so the spaces
      // must match in ConvertBack.
      this.mAvailableValues = loadedValues.Split(',');
    }

    /// <summary>
    /// Checks the preconditions.
    /// </summary>
    /// <returns> precondition result</returns>
    /// <exception cref="System.Exception">The reference dictionary does not contain a value with the key  + this.GetLookupKey().</exception>
    private bool CheckPreconditions()
    { 
      if (this.ReferenceDictionary == null || null == this.EnumType)
      {
        return false;
      }

      if (!this.ReferenceDictionary.Contains(this.GetLookupKey()))
      {
        // Unlike a missing dictionary or type, a missing key is treated as a configuration error
        // and throws.
        throw new Exception("The reference dictionary does not contain a value with the key " + this.GetLookupKey());
      }

      return true;
    }

    /// <summary>
    /// Gets the lookup key.
    /// </summary>
    /// <returns>lookup key</returns>
    private string GetLookupKey()
    {
      if (null == this.EnumType)
      {
        return null;
      }

      // FullName includes the namespace, so two enums with the same short name get separate keys.
      return EnumType.FullName;
    }
  }
}

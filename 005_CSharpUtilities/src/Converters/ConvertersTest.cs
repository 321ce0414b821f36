using System;
using System.Windows.Controls;
using CSharpUtilities.Converters;
using NUnit.Framework;

namespace CSharpUtilities.Converters
{
  /// <summary>
  /// Performs test on Convertes
  /// </summary>
  [TestFixture]
  public class ConvertersTest
  {
    [Test]
    public void TestBooleanToOrientation()
    {
      BooleanToOrientationConverter converter =
        new BooleanToOrientationConverter();

      // true maps to a horizontal layout and false to a vertical one.
      var value = converter.Convert(true, null, null, null);
      Assert.AreEqual(Orientation.Horizontal, value);
      value = converter.Convert(false, null, null, null);
      Assert.AreEqual(Orientation.Vertical, value);
      // A null input is expected to fall back to horizontal, the same as true, so a missing
      // binding value keeps the horizontal layout.
      value = converter.Convert(null, null, null, null);
      Assert.AreEqual(Orientation.Horizontal, value);
    }

    [Test]
    public void TestStringNotNullOrEmpty()
    {
      StringNotNullOrEmpty converter =
        new StringNotNullOrEmpty();

      // Null and the empty string both count as "empty" and give false.
      Assert.IsFalse((bool)converter.Convert(null, null, null, null));
      Assert.IsFalse((bool)converter.Convert(string.Empty, null, null, null));
      Assert.IsFalse((bool)converter.Convert(string.Empty, null, null, null));
      Assert.IsTrue((bool)converter.Convert("test", null, null, null));
      // A value that is not a string but is not null is expected to count as not empty, so the
      // converter must not require a string input.
      Assert.IsTrue((bool)converter.Convert(new object(), null, null, null));
    }

    [Test]
    public void TestStringNullOrEmpty()
    {
      StringNullOrEmpty converter =
        new StringNullOrEmpty();

      // This converter is the exact inverse of the previous one, case for case, including the
      // plain object giving false.
      Assert.IsTrue((bool)converter.Convert(null, null, null, null));
      Assert.IsTrue((bool)converter.Convert(string.Empty, null, null, null));
      Assert.IsTrue((bool)converter.Convert(string.Empty, null, null, null));
      Assert.IsFalse((bool)converter.Convert("test", null, null, null));
      Assert.IsFalse((bool)converter.Convert(new object(), null, null, null));
    }

    [Test]
    public void TestAndMultiValueConverter()
    {
      AndMultiValueConverter converter =
        new AndMultiValueConverter();

      // A null array, an array holding only null, or any null element makes the result UnsetValue
      // instead of a bool, so the binding falls back rather than showing a value.
      Assert.AreEqual(converter.Convert(null, null, null, null), 
        System.Windows.DependencyProperty.UnsetValue);
      Assert.AreEqual(converter.Convert(new object[1], null, null, null), 
        System.Windows.DependencyProperty.UnsetValue);
      // The null check must win even when an earlier element is true.
      Assert.AreEqual(converter.Convert(new object[] { true, null }, null, null, null), 
        System.Windows.DependencyProperty.UnsetValue);

      Assert.IsTrue((bool)converter.Convert(new object[1] { true }, null, null, null));

      Assert.IsFalse((bool)converter.Convert(new object[1] { false }, null, null, null));
      Assert.IsFalse((bool)converter.Convert(new object[2] { true, false }, null, null, null));
      Assert.IsTrue((bool)converter.Convert(new object[2] { true, true }, null, null, null));
      Assert.IsFalse((bool)converter.Convert(new object[2] { false, false }, null, null, null));
      Assert.IsFalse((bool)converter.Convert(new object[6] 
      { true, true, true, true, true, false }, null, null, null));
      Assert.IsTrue((bool)converter.Convert(new object[6] 
      { true, true, true, true, true, true }, null, null, null));
      // A non-boolean element is expected to yield false here rather than UnsetValue, because the
      // false element already settles the result.
      Assert.IsFalse((bool)converter.Convert(new object[2] { false, new object() }, null, null, null));
    }

    [Test]
    public void TestNAndMultiValueConverter()
    {
      NAndMultiConverter converter =
        new NAndMultiConverter();

      // Same null rules as the AND converter: any null element gives UnsetValue.
      Assert.AreEqual(converter.Convert(null, null, null, null), 
        System.Windows.DependencyProperty.UnsetValue);
      Assert.AreEqual(converter.Convert(new object[1], null, null, null), 
        System.Windows.DependencyProperty.UnsetValue);
      Assert.AreEqual(converter.Convert(new object[] { false, null }, null, null, null), 
        System.Windows.DependencyProperty.UnsetValue);

      Assert.IsFalse((bool)converter.Convert(new object[1] { true }, null, null, null));
      Assert.IsTrue((bool)converter.Convert(new object[1] { false }, null, null, null));
      Assert.IsTrue((bool)converter.Convert(new object[2] { true, false }, null, null, null));
      Assert.IsFalse((bool)converter.Convert(new object[2] { true, true }, null, null, null));
      Assert.IsTrue((bool)converter.Convert(new object[2] { false, false }, null, null, null));
      // The result is the negation of AND: it is true as soon as any element is false, and false
      // only when every element is true.
      Assert.IsTrue((bool)converter.Convert(new object[6] 
        { true, true, true, true, true, false }, null, null, null));
      Assert.IsFalse((bool)converter.Convert(new object[6] 
        { true, true, true, true, true, true }, null, null, null));
      // The false element settles the result, so the plain object after it does not turn it into
      // UnsetValue.
      Assert.IsTrue((bool)converter.Convert(new object[2] { false, new object() }, null, null, null));
    }

    [Test]
    public void TestOrMultiValueConverter()
    {
      OrMultiValueConverter converter =
        new OrMultiValueConverter();

      Assert.AreEqual(converter.Convert(null, null, null, null), 
        System.Windows.DependencyProperty.UnsetValue);
      Assert.AreEqual(converter.Convert(new object[1], null, null, null), 
        System.Windows.DependencyProperty.UnsetValue);
      // Even with an OR, a null element gives UnsetValue rather than being treated as false.
      Assert.AreEqual(converter.Convert(new object[] { false, null }, null, null, null), 
        System.Windows.DependencyProperty.UnsetValue);

      Assert.IsTrue((bool)converter.Convert(new object[1] { true }, null, null, null));
      Assert.IsFalse((bool)converter.Convert(new object[1] { false }, null, null, null));
      Assert.IsTrue((bool)converter.Convert(new object[2] { true, false }, null, null, null));
      Assert.IsTrue((bool)converter.Convert(new object[2] { true, true }, null, null, null));
      Assert.IsFalse((bool)converter.Convert(new object[2] { false, false }, null, null, null));
      Assert.IsTrue((bool)converter.Convert(new object[6] 
        { true, true, true, true, true, false }, null, null, null));
      Assert.IsTrue((bool)converter.Convert(new object[6] 
        { false, false, false, false, false, true }, null, null, null));
      // Here the leading true settles the result, so the non-boolean element that follows is not
      // allowed to cause a failure.
      Assert.IsTrue((bool)converter.Convert(new object[2] { true, new object() }, null, null, null));
    }
  }
}

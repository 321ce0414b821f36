using System;
using System.Windows.Data;
using System.Windows;

namespace CSharpUtilities
{
    /// <summary>
    /// Abstract with only static members, so it is never instantiated.
    /// </summary>
    public abstract class MaxBindingOperations
    {
        public static BindingExpressionBase CreateBinding(object source, string sourcePropertyName, DependencyObject target, DependencyProperty targetProperty)
        {
            // BindingMode.Default lets the target property's metadata choose one-way or two-way
            // binding.
            return CreateBinding(source, sourcePropertyName, target, targetProperty, null, null, BindingMode.Default);
        }

        public static BindingExpressionBase CreateBinding(object source, string sourcePropertyName, DependencyObject target, DependencyProperty targetProperty, IValueConverter converter)
        {
            return CreateBinding(source, sourcePropertyName, target, targetProperty, converter, null, BindingMode.Default);
        }

        public static BindingExpressionBase CreateBinding(object source, string sourcePropertyName, DependencyObject target, DependencyProperty targetProperty, BindingMode mode)
        {
            return CreateBinding(source, sourcePropertyName, target, targetProperty, null, null, mode);
        }

        public static BindingExpressionBase CreateBinding(object source, string sourcePropertyName, DependencyObject target, DependencyProperty targetProperty, IValueConverter converter, BindingMode mode)
        {
            return CreateBinding(source, sourcePropertyName, target, targetProperty, converter, null, mode);
        }

        public static BindingExpressionBase CreateBinding(object source, string sourcePropertyName, DependencyObject target, DependencyProperty targetProperty,
                                                   IValueConverter converter, object converterParameter, BindingMode mode)
        {
            // A null converter passes values through unchanged, and a null parameter is what the
            // converter receives when no parameter is given.
            Binding binding = new Binding(sourcePropertyName)
            {
                Source = source,
                Mode = mode,
                Converter = converter,
                ConverterParameter = converterParameter
            };

            // Replaces any binding already set on this target property; the returned expression
            // can be used to push or pull values by hand.
            return BindingOperations.SetBinding(target, targetProperty, binding);

        }

    }
}

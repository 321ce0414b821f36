using System;

namespace CSharpUtilities
{
    /// <summary>
    /// This attribute should be added to view classes that need to disable 
    /// the INTERFACE accelerators from getting focus.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class)]
    public class DisableAcceleratorOnFocusAttribute : Attribute
    {
    }
}

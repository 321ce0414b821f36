using System;

namespace CSharpUtilities
{
    /// <summary>
    /// Raises an event safely: a null delegate does nothing, and every delegate in the
    /// invocation list is called with the same arguments.
    /// </summary>
    public static class DelegateCaller
    {
        public static void Call(Delegate d, params object[] args)
        {
            if (d == null)
            {
                return;
            }
            foreach (Delegate target in d.GetInvocationList())
            {
                target.DynamicInvoke(args);
            }
        }
    }
}

/*
 * Event data holding a value before and after a change, as ConditionEditor raises it for
 * ConditionValidChanged with the old and new validity flag.
 */
using System;

namespace CSharpUtilities
{
    public class ValueChangedEventArgs<T> : EventArgs
    {
        public ValueChangedEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; private set; }

        public T NewValue { get; private set; }
    }
}

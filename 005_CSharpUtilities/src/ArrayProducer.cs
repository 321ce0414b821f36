using System;
using System.Collections.Generic;
using System.Collections;

namespace CSharpUtilities
{
    public abstract class ArrayProducer
    {
        public static T[] ToArray<T>(ICollection collection)
        {
            T[] array = new T[collection.Count];
            collection.CopyTo(array, 0);
            return array;
        }

        /// <summary>
        /// The items of the set in its enumeration order.
        /// </summary>
        public static T[] ToArray<T>(Set<T> set)
        {
            return new List<T>(set).ToArray();
        }

        public static T[] Slice<T>(T[] source, int fromIndex)
        {
            return Slice(source, fromIndex, source.Length - fromIndex);
        }

        /// <summary>
        /// The result always has exactly length elements. Positions past the end of source keep
        /// default(T), so Slice({0..5}, 3, 6) gives {3,4,5,0,0,0}.
        /// </summary>
        public static T[] Slice<T>(T[] source, int fromIndex, int length)
        {
            if (length < 0)
            {
                length = 0;
            }

            var array = new T[length];
            // A negative fromIndex with a positive length throws when source[fromIndex] is read.
            for (var i = 0; i < length && (i + fromIndex < source.Length); i++)
            {
                array[i] = source[i + fromIndex];
            }
            return array;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CSharpUtilities
{
    /// <summary>
    /// Base of the extended enums: classes whose static instances act as enum values.
    /// </summary>
    public abstract class ExtendedEnumBase
    {
        /// <summary>
        /// The values of an extended enum type, or of the extended enum a subclass belongs to.
        /// Throws ArgumentException for a type that is not an extended enum.
        /// </summary>
        public static Array GetValues(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(ExtendedEnum<>))
                {
                    PropertyInfo values = t.GetProperty("Values", BindingFlags.Public | BindingFlags.Static);
                    return (Array)values.GetValue(null, null);
                }
            }
            throw new ArgumentException("Type is not an extended enum: " + type, "type");
        }
    }

    /// <summary>
    /// An enum made of the instances of T (and of its subclasses). Each instance registers itself
    /// when created and gets the next Id, so Ids follow creation order.
    /// </summary>
    public abstract class ExtendedEnum<T> : ExtendedEnumBase where T : ExtendedEnum<T>
    {
        private static readonly List<T> sValues = new List<T>();
        private static bool sAllCreated;
        private readonly int mId;

        protected ExtendedEnum()
        {
            lock (sValues)
            {
                mId = sValues.Count;
                sValues.Add((T)this);
            }
        }

        public int Id
        {
            get { return mId; }
        }

        /// <summary>
        /// The plain value this instance stands for; here its Id.
        /// </summary>
        public object UnderlyingValue
        {
            get { return GetUnderlyingValue(); }
        }

        protected virtual object GetUnderlyingValue()
        {
            return mId;
        }

        /// <summary>
        /// Every value of T, including those of its subclasses, whether or not any of them was
        /// touched before: the static constructors of T and its subclasses are run first.
        /// </summary>
        public static T[] Values
        {
            get
            {
                CreateAllValues();
                lock (sValues)
                {
                    return sValues.ToArray();
                }
            }
        }

        public static bool IsDefined(T value)
        {
            return GetExtendedEnum(value) != null;
        }

        /// <summary>
        /// The value itself when it is one of Values, else null (also for null).
        /// </summary>
        public static T GetExtendedEnum(T value)
        {
            if (value == null)
            {
                return null;
            }
            return Array.IndexOf(Values, value) >= 0 ? value : null;
        }

        /// <summary>
        /// The value whose UnderlyingValue equals underlyingValue, or null.
        /// </summary>
        protected static T FindByUnderlyingValue(object underlyingValue)
        {
            foreach (T value in Values)
            {
                if (Equals(value.GetUnderlyingValue(), underlyingValue))
                {
                    return value;
                }
            }
            return null;
        }

        private static void CreateAllValues()
        {
            if (sAllCreated)
            {
                return;
            }
            sAllCreated = true;

            Type[] types;
            try
            {
                types = typeof(T).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Types that fail to load (e.g. ones needing an absent assembly) are skipped.
                types = e.Types;
            }

            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
            foreach (Type type in types)
            {
                if (type != null && !type.ContainsGenericParameters && type.IsSubclassOf(typeof(T)))
                {
                    RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                }
            }
        }

        /// <summary>
        /// True for the same instance and for this instance's underlying value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is T)
            {
                return ReferenceEquals(this, obj);
            }
            return obj != null && obj.Equals(GetUnderlyingValue());
        }

        public override int GetHashCode()
        {
            object value = GetUnderlyingValue();
            return value == null ? 0 : value.GetHashCode();
        }
    }

    /// <summary>
    /// An extended enum whose values each stand for a value of type U.
    /// </summary>
    public abstract class ExtendedEnum<T, U> : ExtendedEnum<T> where T : ExtendedEnum<T, U>
    {
        private readonly U mValue;

        protected ExtendedEnum(U value)
        {
            mValue = value;
        }

        public new U UnderlyingValue
        {
            get { return mValue; }
        }

        protected override object GetUnderlyingValue()
        {
            return mValue;
        }

        public static bool IsDefined(U underlyingValue)
        {
            return GetExtendedEnum(underlyingValue) != null;
        }

        public static new bool IsDefined(T value)
        {
            return ExtendedEnum<T>.IsDefined(value);
        }

        /// <summary>
        /// The value that stands for underlyingValue, or null.
        /// </summary>
        public static T GetExtendedEnum(U underlyingValue)
        {
            return FindByUnderlyingValue(underlyingValue);
        }
    }
}

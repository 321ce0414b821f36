/*
 * Number editor for one numeric type (kSupportedNumberTypes: the integer types, float, double and
 * decimal). The spin range is the type's own range, integer types spin without decimals, and
 * SpecificTypeValue gives the edited decimal converted to that type. Sibling of
 * ExtendedColorEditor.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace MaxCustomControls
{
    internal class ExtendedSpinEditor : SpinEdit
    {
        public static readonly IEnumerable<Type> kSupportedNumberTypes = new Type[]
        {
            typeof(Byte), typeof(SByte), typeof(Int16), typeof(UInt16), typeof(Int32), typeof(UInt32),
            typeof(Int64), typeof(UInt64), typeof(Single), typeof(Double), typeof(Decimal),
        };

        public ExtendedSpinEditor(Type numberType)
        {
            mNumberType = numberType ?? typeof(Decimal);
            ApplyRange(Properties, mNumberType);
        }

        public Type NumberType
        {
            get { return mNumberType; }
        }

        /// <summary>
        /// The edited value as the editor's number type; a value out of that type's range is clamped.
        /// </summary>
        public object SpecificTypeValue
        {
            get
            {
                decimal value = EditValue is decimal d ? d : 0m;
                decimal min, max;
                if (TryGetRange(mNumberType, out min, out max))
                {
                    value = Math.Max(min, Math.Min(max, value));
                }
                return Convert.ChangeType(value, mNumberType);
            }
        }

        /// <summary>
        /// Sets an editor's spin range and decimals to those of the number type.
        /// </summary>
        internal static void ApplyRange(DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit properties, Type numberType)
        {
            decimal min, max;
            if (TryGetRange(numberType, out min, out max))
            {
                properties.MinValue = min;
                properties.MaxValue = max;
            }
            properties.IsFloatValue = numberType == typeof(Single) || numberType == typeof(Double) || numberType == typeof(Decimal);
        }

        /// <summary>
        /// Float and double reach past decimal's range, so they and decimal spin unbounded.
        /// </summary>
        private static bool TryGetRange(Type numberType, out decimal min, out decimal max)
        {
            min = 0m;
            max = 0m;
            switch (Type.GetTypeCode(numberType))
            {
                case TypeCode.Byte: min = Byte.MinValue; max = Byte.MaxValue; return true;
                case TypeCode.SByte: min = SByte.MinValue; max = SByte.MaxValue; return true;
                case TypeCode.Int16: min = Int16.MinValue; max = Int16.MaxValue; return true;
                case TypeCode.UInt16: min = UInt16.MinValue; max = UInt16.MaxValue; return true;
                case TypeCode.Int32: min = Int32.MinValue; max = Int32.MaxValue; return true;
                case TypeCode.UInt32: min = UInt32.MinValue; max = UInt32.MaxValue; return true;
                case TypeCode.Int64: min = Int64.MinValue; max = Int64.MaxValue; return true;
                case TypeCode.UInt64: min = UInt64.MinValue; max = UInt64.MaxValue; return true;
                default: return false;
            }
        }

        private readonly Type mNumberType;
    }
}

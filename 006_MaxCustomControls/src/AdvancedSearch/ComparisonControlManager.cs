/*
 * Keeps a registry of prototype comparison panels keyed by the property type they edit, and hands
 * out fresh copies for a given type. The constructor registers the built-in set: bool, colour, six
 * string operators, and seven number operators for each of nine numeric types. RegisterPrototype
 * files each prototype under its PropertyType and rejects one that equals an entry already there.
 * That equality is the base class rule of same property type plus same operator class.
 * GetAvailableComparisons never returns the stored prototypes themselves, only clones made through
 * each prototype's Clone, so changes to the returned panels leave the registry untouched.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace MaxCustomControls.AdvancedSearch
{
    public class ComparisonControlManager
    {
        #region Public Members
        /// <summary>
        /// Returns true when the prototype is added and false when an equal one is already listed
        /// for its type; the control must not be null because its PropertyType is read first. For
        /// example, a second ComparisonBoolIs is rejected, while ComparisonNumberEqual for Byte and
        /// for Int16 both go in, each under its own key.
        /// </summary>
        public Boolean RegisterPrototype(ComparisonControlPrototypeBase control)
        {
            // Check if this type already exists in our dictionary.
            Type type = control.PropertyType;
            if (!mCompareControls.ContainsKey(type))
            {
                // Creates the list on first use of a type so the search below always has a list to
                // scan.
                mCompareControls[type] = new List<ComparisonControlPrototypeBase>();
            }

            // This is a new combination so we'll add it.
            if (-1 == mCompareControls[type].FindIndex(new Predicate<ComparisonControlPrototypeBase>(new ComparisonControlPrototypeBase.EqualityPredicate(control).Evaluate)))
            {
                // Insertion order is kept and becomes the order in which GetAvailableComparisons
                // returns its clones.
                mCompareControls[type].Add(control);
                return true;
            }
            return false;
        }

        public ReadOnlyCollection<ComparisonControlPrototypeBase> GetAvailableComparisons(Type propertyType)
        {
            if (mCompareControls.ContainsKey(propertyType))
            {
                // Each call builds new panels, so two calls never share control instances.
                return CloneComparisonControlList(mCompareControls[propertyType]).AsReadOnly();
            }
            else
            {
                // A type with no entry, such as Decimal or DateTime, gets the string comparisons;
                // this lookup depends on String being registered, which the constructor does.
                return CloneComparisonControlList(mCompareControls[typeof(String)]).AsReadOnly();
            }
        }

        #endregion // Public Members

        #region Private Members
        /// <summary>
        /// Maps a property type to its prototypes in registration order; only RegisterPrototype
        /// adds to it.
        /// </summary>
        private Dictionary<Type, List<ComparisonControlPrototypeBase>> mCompareControls = new Dictionary<Type, List<ComparisonControlPrototypeBase>>();

        /// <summary>
        /// Protected, so only derived classes can create a manager; every instance starts with the
        /// same built-in set.
        /// </summary>
        protected ComparisonControlManager()
        {
            // Populate the dictionary with default comparison controls.

            // bool
            _ = RegisterPrototype(new ComparisonBoolIs());
            _ = RegisterPrototype(new ComparisonBoolIsNot());

            // color
            _ = RegisterPrototype(new ComparisonColorMatch());
            _ = RegisterPrototype(new ComparisonColorNotMatch());

            // string
            _ = RegisterPrototype(new ComparisonStringStartsWith());
            _ = RegisterPrototype(new ComparisonStringNotStartsWith());
            _ = RegisterPrototype(new ComparisonSubstringMatch());
            _ = RegisterPrototype(new ComparisonSubstringNotMatch());
            _ = RegisterPrototype(new ComparisonStringRegexMatch());
            _ = RegisterPrototype(new ComparisonStringRegexNotMatch());

            // byte
            _ = RegisterPrototype(new ComparisonNumberEqual(typeof(Byte)));
            _ = RegisterPrototype(new ComparisonNumberNotEqual(typeof(Byte)));
            _ = RegisterPrototype(new ComparisonNumberLess(typeof(Byte)));
            _ = RegisterPrototype(new ComparisonNumberLessEqual(typeof(Byte)));
            _ = RegisterPrototype(new ComparisonNumberGreaterEqual(typeof(Byte)));
            _ = RegisterPrototype(new ComparisonNumberGreater(typeof(Byte)));
            _ = RegisterPrototype(new ComparisonNumberFromTo(typeof(Byte)));

            // short
            _ = RegisterPrototype(new ComparisonNumberEqual(typeof(Int16)));
            _ = RegisterPrototype(new ComparisonNumberNotEqual(typeof(Int16)));
            _ = RegisterPrototype(new ComparisonNumberLess(typeof(Int16)));
            _ = RegisterPrototype(new ComparisonNumberLessEqual(typeof(Int16)));
            _ = RegisterPrototype(new ComparisonNumberGreaterEqual(typeof(Int16)));
            _ = RegisterPrototype(new ComparisonNumberGreater(typeof(Int16)));
            _ = RegisterPrototype(new ComparisonNumberFromTo(typeof(Int16)));

            // ushort
            _ = RegisterPrototype(new ComparisonNumberEqual(typeof(UInt16)));
            _ = RegisterPrototype(new ComparisonNumberNotEqual(typeof(UInt16)));
            _ = RegisterPrototype(new ComparisonNumberLess(typeof(UInt16)));
            _ = RegisterPrototype(new ComparisonNumberLessEqual(typeof(UInt16)));
            _ = RegisterPrototype(new ComparisonNumberGreaterEqual(typeof(UInt16)));
            _ = RegisterPrototype(new ComparisonNumberGreater(typeof(UInt16)));
            _ = RegisterPrototype(new ComparisonNumberFromTo(typeof(UInt16)));

            // int
            _ = RegisterPrototype(new ComparisonNumberEqual(typeof(Int32)));
            _ = RegisterPrototype(new ComparisonNumberNotEqual(typeof(Int32)));
            _ = RegisterPrototype(new ComparisonNumberLess(typeof(Int32)));
            _ = RegisterPrototype(new ComparisonNumberLessEqual(typeof(Int32)));
            _ = RegisterPrototype(new ComparisonNumberGreaterEqual(typeof(Int32)));
            _ = RegisterPrototype(new ComparisonNumberGreater(typeof(Int32)));
            _ = RegisterPrototype(new ComparisonNumberFromTo(typeof(Int32)));

            // uint
            _ = RegisterPrototype(new ComparisonNumberEqual(typeof(UInt32)));
            _ = RegisterPrototype(new ComparisonNumberNotEqual(typeof(UInt32)));
            _ = RegisterPrototype(new ComparisonNumberLess(typeof(UInt32)));
            _ = RegisterPrototype(new ComparisonNumberLessEqual(typeof(UInt32)));
            _ = RegisterPrototype(new ComparisonNumberGreaterEqual(typeof(UInt32)));
            _ = RegisterPrototype(new ComparisonNumberGreater(typeof(UInt32)));
            _ = RegisterPrototype(new ComparisonNumberFromTo(typeof(UInt32)));

            // long
            _ = RegisterPrototype(new ComparisonNumberLess(typeof(Int64)));
            _ = RegisterPrototype(new ComparisonNumberNotEqual(typeof(Int64)));
            _ = RegisterPrototype(new ComparisonNumberEqual(typeof(Int64)));
            _ = RegisterPrototype(new ComparisonNumberLessEqual(typeof(Int64)));
            _ = RegisterPrototype(new ComparisonNumberGreaterEqual(typeof(Int64)));
            _ = RegisterPrototype(new ComparisonNumberGreater(typeof(Int64)));
            _ = RegisterPrototype(new ComparisonNumberFromTo(typeof(Int64)));

            // ulong
            _ = RegisterPrototype(new ComparisonNumberEqual(typeof(UInt64)));
            _ = RegisterPrototype(new ComparisonNumberNotEqual(typeof(UInt64)));
            _ = RegisterPrototype(new ComparisonNumberLess(typeof(UInt64)));
            _ = RegisterPrototype(new ComparisonNumberLessEqual(typeof(UInt64)));
            _ = RegisterPrototype(new ComparisonNumberGreaterEqual(typeof(UInt64)));
            _ = RegisterPrototype(new ComparisonNumberGreater(typeof(UInt64)));
            _ = RegisterPrototype(new ComparisonNumberFromTo(typeof(UInt64)));

            // float
            _ = RegisterPrototype(new ComparisonNumberEqual(typeof(Single)));
            _ = RegisterPrototype(new ComparisonNumberNotEqual(typeof(Single)));
            _ = RegisterPrototype(new ComparisonNumberLess(typeof(Single)));
            _ = RegisterPrototype(new ComparisonNumberLessEqual(typeof(Single)));
            _ = RegisterPrototype(new ComparisonNumberGreaterEqual(typeof(Single)));
            _ = RegisterPrototype(new ComparisonNumberGreater(typeof(Single)));
            _ = RegisterPrototype(new ComparisonNumberFromTo(typeof(Single)));

            // double
            _ = RegisterPrototype(new ComparisonNumberEqual(typeof(Double)));
            _ = RegisterPrototype(new ComparisonNumberNotEqual(typeof(Double)));
            _ = RegisterPrototype(new ComparisonNumberLess(typeof(Double)));
            _ = RegisterPrototype(new ComparisonNumberLessEqual(typeof(Double)));
            _ = RegisterPrototype(new ComparisonNumberGreaterEqual(typeof(Double)));
            _ = RegisterPrototype(new ComparisonNumberGreater(typeof(Double)));
            _ = RegisterPrototype(new ComparisonNumberFromTo(typeof(Double)));
		}

        private static List<ComparisonControlPrototypeBase> CloneComparisonControlList(List<ComparisonControlPrototypeBase> referenceList)
        {
            List<ComparisonControlPrototypeBase> listCopy = new List<ComparisonControlPrototypeBase>();
            foreach (ComparisonControlPrototypeBase controlSource in referenceList)
            {
                // Clone copies the prototype's current value into the new panel, so the copy
                // starts with the value the prototype holds.
                listCopy.Add(controlSource.Clone());
            }
            return listCopy;
        }

		#endregion // Private Members
	}
}

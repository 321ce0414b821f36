/*
 * Two concrete bool panels that differ in their operator caption and predicate ("is not" negates
 * "is"); each Clone builds a fresh instance of its own class and copies the check state through
 * CurrentValue.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
    internal sealed partial class ComparisonBoolIs : ComparisonBoolBase
    {
        #region ComparisonBoolBase Members
        public override String OperatorText
        {
            get { return MaxCustomControlResources.ConditionIsText; }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            var prototype = new ComparisonBoolIs();
            // Copies the checked state through the setter so the new panel starts with the same
            // value, and the check box handler updates its caption.
            prototype.CurrentValue = this.CurrentValue;
            return prototype;
        }

        public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
        {
            return CreateIsPredicate(property);
        }
        #endregion // ComparisonBoolBase Members
    }

    internal sealed partial class ComparisonBoolIsNot : ComparisonBoolBase
    {
        #region ComparisonBoolBase Members
        public override String OperatorText
        {
            get { return MaxCustomControlResources.ConditionIsNotText; }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            var prototype = new ComparisonBoolIsNot();
            prototype.CurrentValue = this.CurrentValue;
            return prototype;
        }

        public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
        {
            // Not "is": a node whose value is not a bool also passes.
            Predicate<TraversalNode> isPredicate = CreateIsPredicate(property);
            if( null == isPredicate )
            {
                return null;
            }
            return node => !isPredicate(node);
        }
        #endregion // ComparisonBoolBase Members
    }
}

/*
 * Concrete colour panels for the match and no-match operators, differing in operator caption and
 * in the predicate (no-match negates match); Clone makes a new instance of the same class.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
    internal sealed partial class ComparisonColorMatch : ComparisonColorBase
    {
        #region ComparisonColorBase Members
        public override String OperatorText
        {
            get { return MaxCustomControlResources.ConditionMatchesText; }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            ComparisonColorMatch prototype = new ComparisonColorMatch();
            // The setter copies colour and tolerance only if they are a Color and a decimal;
            // otherwise the clone keeps the designer defaults, Color.Empty and zero.
            prototype.CurrentValue = this.CurrentValue;
            return prototype;
        }

        public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
        {
            return CreateMatchPredicate(property);
        }
        #endregion // ComparisonColorBase Members
    }

    internal sealed partial class ComparisonColorNotMatch : ComparisonColorBase
    {
        #region ComparisonColorBase Members
        public override String OperatorText
        {
            get { return MaxCustomControlResources.ConditionDoesNotMatchText; }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            ComparisonColorNotMatch prototype = new ComparisonColorNotMatch();
            prototype.CurrentValue = this.CurrentValue;
            return prototype;
        }

        public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
        {
            Predicate<TraversalNode> matchPredicate = CreateMatchPredicate(property);
            if( null == matchPredicate )
            {
                return null;
            }
            return node => !matchPredicate(node);
        }
        #endregion // ComparisonColorBase Members
    }
}

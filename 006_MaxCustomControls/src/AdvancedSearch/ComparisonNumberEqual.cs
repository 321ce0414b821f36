/*
 * Number panel for the equal-to operator; Clone passes its own PropertyType so the copy edits the
 * same numeric type and carries the same value.
 */
using System;
using System.ComponentModel;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
    internal sealed partial class ComparisonNumberEqual : ComparisonNumberBase
    {
        public ComparisonNumberEqual(Type numberType)
            : base(numberType)
        { }
        public override String OperatorText { get { return MaxCustomControlResources.ConditionEqualToText; } }
        public override ComparisonControlPrototypeBase Clone() 
        {
            var prototype = new ComparisonNumberEqual(PropertyType);
            prototype.CurrentValue = this.CurrentValue;
            return prototype;
        }

        public override Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property)
        {
            return CreateComparePredicate(property, order => order == 0);
        }
    }
}

/*
 * Two concrete bool panels that differ only in their operator caption; each Clone builds a fresh
 * instance of its own class and copies the check state through CurrentValue.
 */
using System;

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
        #endregion // ComparisonBoolBase Members
    }
}

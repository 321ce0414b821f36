namespace MaxCustomControls.AdvancedSearch
{
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;

    /// <summary>
    /// Numeric condition for "less than". Clone returns a fresh editor set to zero.
    /// </summary>
    internal sealed class ComparisonNumberLess<NumberType> : ComparisonNumberBase<NumberType>
    {
        public override string OperatorText
        {
            get
            {
                return MaxCustomControlResources.ConditionLessText;
            }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            return new ComparisonNumberLess<NumberType>();
        }
    }
}

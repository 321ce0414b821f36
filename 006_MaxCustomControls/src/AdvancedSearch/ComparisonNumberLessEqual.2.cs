namespace MaxCustomControls.AdvancedSearch
{
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;


    /// <summary>
    /// Numeric condition for "less than or equal". Clone returns a fresh editor set to zero.
    /// </summary>
    internal sealed class ComparisonNumberLessEqual<NumberType> : ComparisonNumberBase<NumberType>
    {
        public override string OperatorText
        {
            get
            {
                return MaxCustomControlResources.ConditionLessEqualText;
            }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            return new ComparisonNumberLessEqual<NumberType>();
        }
    }
}

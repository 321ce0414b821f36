namespace MaxCustomControls.AdvancedSearch
{
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;

    /// <summary>
    /// Numeric condition for "not equal to". Clone returns a fresh editor set to zero.
    /// </summary>
    internal sealed class ComparisonNumberNotEqual<NumberType> : ComparisonNumberBase<NumberType>
    {
        public override string OperatorText
        {
            get
            {
                return MaxCustomControlResources.ConditionNotEqualText;
            }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            return new ComparisonNumberNotEqual<NumberType>();
        }
    }
}

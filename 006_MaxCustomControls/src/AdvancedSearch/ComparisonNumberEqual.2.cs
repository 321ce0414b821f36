namespace MaxCustomControls.AdvancedSearch
{
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;

    /// <summary>
    /// Numeric condition for "equal to". Clone returns a fresh editor set to zero.
    /// </summary>
    internal sealed class ComparisonNumberEqual<NumberType> : ComparisonNumberBase<NumberType>
    {
        public override string OperatorText
        {
            get
            {
                return MaxCustomControlResources.ConditionEqualToText;
            }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            return new ComparisonNumberEqual<NumberType>();
        }
    }
}

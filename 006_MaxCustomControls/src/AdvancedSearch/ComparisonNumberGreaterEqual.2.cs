namespace MaxCustomControls.AdvancedSearch
{
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;

    /// <summary>
    /// Numeric condition for "greater than or equal". Clone returns a fresh editor set to zero, not
    /// a copy of the current value.
    /// </summary>
    internal sealed class ComparisonNumberGreaterEqual<NumberType> : ComparisonNumberBase<NumberType>
    {
        public override string OperatorText
        {
            get
            {
                return MaxCustomControlResources.ConditionGreaterEqualText;
            }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            return new ComparisonNumberGreaterEqual<NumberType>();
        }
    }
}

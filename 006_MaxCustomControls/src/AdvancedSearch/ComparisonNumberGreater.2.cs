namespace MaxCustomControls.AdvancedSearch
{
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;

    /// <summary>
    /// Numeric condition for "greater than". Clone returns a fresh editor set to zero.
    /// </summary>
    internal sealed class ComparisonNumberGreater<NumberType> : ComparisonNumberBase<NumberType>
    {
        public override string OperatorText
        {
            get
            {
                return MaxCustomControlResources.ConditionGreaterText;
            }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            return new ComparisonNumberGreater<NumberType>();
        }
    }
}

namespace MaxCustomControls.AdvancedSearch
{
    /// <summary>
    /// Bool comparison with the "is not" operator text.
    /// </summary>
    internal sealed class ComparisonBoolIsNot : ComparisonBoolBase
    {
        public override string OperatorText
        {
            get
            {
                return MaxCustomControlResources.ConditionIsNotText;
            }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            // The clone copies the check state, not only the type.
            return new ComparisonBoolIsNot() { CurrentValue = this.CurrentValue };
        }
    }
}

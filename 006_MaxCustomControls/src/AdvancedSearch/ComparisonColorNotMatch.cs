namespace MaxCustomControls.AdvancedSearch
{
    internal sealed class ComparisonColorNotMatch : ComparisonColorBase
    {
        public override string OperatorText
        {
            get
            {
                return MaxCustomControlResources.ConditionDoesNotMatchText;
            }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            return new ComparisonColorNotMatch() { CurrentValue = this.CurrentValue };
        }

    }
}

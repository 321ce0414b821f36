namespace MaxCustomControls.AdvancedSearch
{
    using System;
    using System.Drawing;
    using ExplorerFramework;

    /// <summary>
    /// Base for comparison editors: each subclass is a prototype for one operator on one property
    /// type; it is cloned per condition and builds the node predicate.
    /// </summary>
    public abstract class ComparisonControlPrototypeBase : MaxUserControl
    {
        #region Constructors
        public ComparisonControlPrototypeBase()
        {
            this.Size = new Size(250, 30);
        }

        #endregion

        #region Public Properties
        public abstract Type PropertyType
        {
            get;
        }

        public abstract string OperatorText
        {
            get;
        }

        public abstract string DisplayValueText
        {
            get;
        }

        public ConditionEditor ConditionEditor
        {
            get
            {
                return this.mConditionEditor;
            }

            set
            {
                this.mConditionEditor = value;
            }
        }
        #endregion

        #region Public methods
        public abstract ComparisonControlPrototypeBase Clone();

        public abstract System.Predicate<TraversalNode> CreatePredicate(System.ComponentModel.PropertyDescriptor property);

        public abstract object[] CurrentValue
        {
            get;
            set;
        }

        public abstract object[] ParseSerializedValueText(string serializedValueText);

        public abstract string GetSerializedValueText();

        public override string ToString()
        {
            return this.OperatorText;
        }

        /// <summary>
        /// A subclass instance counts as the same operator as its base, but not the other way
        /// round.
        /// </summary>
        public virtual bool IsSameOperator(ComparisonControlPrototypeBase other)
        {
            return other != null && (other.GetType().IsSubclassOf(this.GetType()) || other.GetType() == this.GetType());
        }

        public override bool Equals(object other)
        {
            var b = other as ComparisonControlPrototypeBase;
            // Equality means the same property type and the same operator; the edited value is
            // ignored.
            return b != null && (b.PropertyType == this.PropertyType && b.IsSameOperator(this));
        }

        public virtual bool Equals(ComparisonControlPrototypeBase other)
        {
            return other != null && (other.PropertyType == this.PropertyType && other.IsSameOperator(this));
        }

        public override int GetHashCode()
        {
            // Hashes only the property type, which matches Equals: equal prototypes always share a
            // type.
            return this.PropertyType.GetHashCode() ^ typeof(ComparisonControlPrototypeBase).GetHashCode();
        }


        internal class EqualityPredicate
        {
            public EqualityPredicate(ComparisonControlPrototypeBase leftValue)
            {
                this.mLeftValue = leftValue;
            }

            /// <summary>
            /// Two nulls count as equal; a single null does not.
            /// </summary>
            public bool Evaluate(ComparisonControlPrototypeBase rightValue)
            {
                if (this.mLeftValue != null && rightValue != null)
                {
                    return this.mLeftValue.Equals(rightValue);
                }
                return this.mLeftValue == rightValue;
            }

            private ComparisonControlPrototypeBase mLeftValue;
        }
        #endregion

        private ConditionEditor mConditionEditor;
    }
}

/*
 * Abstract base for every comparison panel: a user control that names the property type it edits,
 * its operator caption and its value. It can also clone itself, build a predicate over traversal
 * nodes, and turn its value to and from text. Equality ignores the value: two panels are equal
 * when they edit the same property type and belong to the same operator class, which is what the
 * manager uses to refuse duplicate prototypes.
 */
using System;

using ExplorerFramework;
using System.ComponentModel;
namespace MaxCustomControls.AdvancedSearch
{
    public abstract class ComparisonControlPrototypeBase : MaxUserControl
    {
        #region Constructors
        /// <summary>
        /// Runs before a subclass constructor, so the size each subclass's InitializeComponent sets
        /// afterwards replaces this one.
        /// </summary>
        public ComparisonControlPrototypeBase()
        {
            // Set the size of the control.
            this.Size = new System.Drawing.Size(250, 30);
        }
        #endregion // Constructors

        #region Public Members
        public override String ToString()
        {
            // Gives the operator caption wherever the panel is turned into text, such as list
            // items that display ToString.
            return this.OperatorText;
        }

        public abstract Type PropertyType { get; }
        public abstract String OperatorText { get; }
        public abstract String DisplayValueText { get; }

        public abstract ComparisonControlPrototypeBase Clone();
        public abstract Predicate<TraversalNode> CreatePredicate(PropertyDescriptor property);

        public abstract Object[] CurrentValue { get; set; }
        public abstract Object[] ParseSerializedValueText(String serializedValueText);
        public abstract String GetSerializedValueText();

        public ConditionEditor ConditionEditor
        {
            get { return mConditionEditor; }
            set { mConditionEditor = value; }
        }

        public virtual bool IsSameOperator(ComparisonControlPrototypeBase other)
        {
            // True when other is exactly this class or derived from it; the property type is not
            // checked here.
            return (null != other && (other.GetType().IsSubclassOf(this.GetType()) || other.GetType() == this.GetType()));
        }

        public override bool Equals(object other)
        {
            ComparisonControlPrototypeBase controlOther = other as ComparisonControlPrototypeBase;
            return (null != controlOther
                    && controlOther.PropertyType == this.PropertyType
                    && controlOther.IsSameOperator(this));
        }

        public virtual bool Equals(ComparisonControlPrototypeBase other)
        {
            return (null != other
                    && other.PropertyType == this.PropertyType
                    && other.IsSameOperator(this));
        }

        public override Int32 GetHashCode()
        {
            // Uses only PropertyType, so panels that compare equal always hash alike.
            return this.PropertyType.GetHashCode() ^ typeof(ComparisonControlPrototypeBase).GetHashCode();
        }
        #endregion // Public Members

        #region Private Members
        internal class EqualityPredicate
        {
            public EqualityPredicate(ComparisonControlPrototypeBase leftValue)
            {
                this.mLeftValue = leftValue;
            }

            public bool Evaluate(ComparisonControlPrototypeBase rightValue)
            {
                // Two non-null panels compare with Equals; otherwise reference equality applies,
                // which is true only when both are null.
                if (null != this.mLeftValue && null != rightValue)
                {
                    return this.mLeftValue.Equals(rightValue);
                }
                else
                {
                    return this.mLeftValue == rightValue;
                }
            }

            private ComparisonControlPrototypeBase mLeftValue;
        }

        private ConditionEditor mConditionEditor;
        #endregion // Private Members
    }
}

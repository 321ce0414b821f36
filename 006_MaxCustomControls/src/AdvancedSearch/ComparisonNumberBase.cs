/*
 * Value editor for numeric properties: one spin editor built for the numeric type passed to the
 * constructor, which holds its value as a decimal. CurrentValue and the text form both go through
 * that decimal, while SpecificTypeValue gives subclasses the editor's value in the numeric type
 * itself, and CreateComparePredicate compares node values with it in that type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
    internal abstract class ComparisonNumberBase : ComparisonControlPrototypeBase
    {
        #region Constructors
        public ComparisonNumberBase(Type numberType)
        {
            // Must be set before InitializeComponent, which passes it to the spin editor's
            // constructor.
            mNumberType = numberType;

            InitializeComponent();
        }
        #endregion // Constructors
        #region ComparisonControlPrototypeBase Members

        public override Type PropertyType
        {
            get { return mNumberType; }
        }

        public override String DisplayValueText
        {
            get { return mSpinNumber.EditValue.ToString(); }
        }

        public override Object[] CurrentValue
        {
            get { return new Object[] { mSpinNumber.EditValue }; }
            set
            {
                if( (null != value) && (0 < value.Length) )
                {
                    // Only a boxed decimal is accepted; any other numeric type is ignored and the
                    // editor keeps its value.
                    if( value[0] as decimal? is decimal _decimal )
                    {
                        mSpinNumber.EditValue = _decimal;
                    }
                }
            }
        }

        public override Object[] ParseSerializedValueText(String serializedValueText)
        {
            return new Object[] { ConditionSerializer.ParseDecimal(serializedValueText) };
        }

        public override String GetSerializedValueText()
        {
            // The designer starts EditValue at a decimal zero, so the cast holds for a new panel.
            return ConditionSerializer.SerializeDecimal((decimal)mSpinNumber.EditValue);
        }
        #endregion // ComparisonControlPrototypeBase Members

        #region Protected Members
        protected Object SpecificTypeValue
        {
            get { return mSpinNumber.SpecificTypeValue; }
        }

        /// <summary>
        /// True for nodes whose value, converted to the number type, compares with the reference
        /// value (taken when the predicate is made) so that accept holds for the CompareTo result;
        /// a node without a number value never passes. Null when there is no property.
        /// </summary>
        protected Predicate<TraversalNode> CreateComparePredicate(PropertyDescriptor property, Predicate<int> accept)
        {
            if( null == property )
            {
                return null;
            }
            IComparable reference = (IComparable)SpecificTypeValue;
            Type numberType = mNumberType;
            return node => property.GetValue(node) is IConvertible value
                && accept(((IComparable)Convert.ChangeType(value, numberType)).CompareTo(reference));
        }

        #endregion // Protected Members

        #region Windows.Forms Members
        private void InitializeComponent()
        {
            mSpinNumber = new ExtendedSpinEditor(mNumberType);
            this.SuspendLayout();
            // 
            // mSpinNumber
            // 
            this.mSpinNumber.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.mSpinNumber.Location = new System.Drawing.Point(3, 3);
            this.mSpinNumber.Name = "mSpinNumber";
            this.mSpinNumber.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mSpinNumber.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mSpinNumber.Size = new System.Drawing.Size(257, 25);
            this.mSpinNumber.TabIndex = 3;
            this.mSpinNumber.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            // 
            // PropertyValueNumberEditor
            // 
            this.Controls.Add(this.mSpinNumber);
            this.Name = "PropertyValueNumberEditor";
            this.Size = new System.Drawing.Size(260, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion // Windows.Forms Members
        private ExtendedSpinEditor mSpinNumber;
        private System.Type mNumberType;
    }
}

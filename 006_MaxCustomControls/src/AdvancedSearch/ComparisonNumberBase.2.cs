namespace MaxCustomControls.AdvancedSearch
{
    using System;

    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Single-value numeric condition editor. The concrete subclasses differ only in operator text
    /// and Clone.
    /// </summary>
    internal abstract class ComparisonNumberBase<NumberType> : ComparisonControlPrototypeBase
    {
        public ComparisonNumberBase()
        {
            this.InitializeComponent( typeof(NumberType) );
        }

        public override Type PropertyType
        {
            get
            {
                return typeof(NumberType);
            }
        }

        public override string DisplayValueText
        {
            get
            {
                // This throws if EditValue is null. The editor starts at decimal zero.
                return this.mSpinNumber.EditValue.ToString();
            }
        }

        public override object[] CurrentValue
        {
            get
            {
                return new object[] { this.mSpinNumber.EditValue };
            }
            set
            {
                // An empty array, a null array, or a first element that is not a boxed decimal is
                // ignored and leaves the editor unchanged. Only the first element is read.
                if (value != null && 0 < value.Length)
                {
                    decimal? number = value[0] as decimal?;
                    if (number != null)
                    {
                        this.mSpinNumber.EditValue = number;
                    }
                }
            }
        }

        public override object[] ParseSerializedValueText( string serializedValueText )
        {
            return new object[] { ConditionSerializer.ParseDecimal( serializedValueText ) };
        }
        public override string GetSerializedValueText()
        {
            // The cast assumes EditValue holds a decimal. A value of another type throws here.
            return ConditionSerializer.SerializeDecimal( (decimal)this.mSpinNumber.EditValue );
        }

        protected object SpecificTypeValue
        {
            get
            {
                return this.mSpinNumber.SpecificTypeValue;
            }
        }

        private void InitializeComponent(Type numberType)
        {
            this.mSpinNumber = new ExtendedSpinEditor( numberType );
            this.SuspendLayout();
            // mSpinNumber
            this.mSpinNumber.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mSpinNumber.Location = new System.Drawing.Point(3, 4);
            this.mSpinNumber.Name = "mSpinNumber";
            this.mSpinNumber.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.mSpinNumber.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mSpinNumber.Size = new System.Drawing.Size(245, 20);
            this.mSpinNumber.TabIndex = 3;
            this.mSpinNumber.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // PropertyValueNumberEditor
            this.Controls.Add(this.mSpinNumber);
            this.Name = "PropertyValueNumberEditor";
            this.Size = new System.Drawing.Size(250, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private ExtendedSpinEditor mSpinNumber;
    }
}

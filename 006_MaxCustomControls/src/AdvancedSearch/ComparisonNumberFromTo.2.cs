namespace MaxCustomControls.AdvancedSearch
{
    using System;

    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;


    /// <summary>
    /// Range condition edited with two spin editors, From and To. Nothing here checks that From is
    /// not greater than To.
    /// </summary>
    internal sealed class ComparisonNumberFromTo<Numbertype> : ComparisonControlPrototypeBase
    {
        public ComparisonNumberFromTo()
        {
            this.InitializeComponent( typeof(Numbertype) );
        }

        public override Type PropertyType
        {
            get
            {
                return typeof(Numbertype);
            }
        }

        public override string OperatorText
        {
            get
            {
                return MaxCustomControlResources.ConditionInRangeText;
            }
        }

        public override string DisplayValueText
        {
            get
            {
                // Both casts assume each EditValue is a decimal.
                return String.Format( MaxCustomControlResources.ReferenceFromToFormat,
                                      (decimal)this.mSpinFrom.EditValue,
                                      (decimal)this.mSpinTo.EditValue );
            }
        }

        public override ComparisonControlPrototypeBase Clone()
        {
            return new ComparisonNumberFromTo<Numbertype>();
        }

        public override Object[] CurrentValue
        {
            get
            {
                return new object[] { this.mSpinFrom.EditValue, 
                                      this.mSpinTo.EditValue };
            }
            set
            {
                // Both bounds must be present as boxed decimals, or neither editor is changed.
                if (value != null && 1 < value.Length)
                {
                    decimal? start = value[0] as decimal?;
                    decimal? end = value[1] as decimal?;
                    if (start != null && end != null)
                    {
                        this.mSpinFrom.EditValue = start;
                        this.mSpinTo.EditValue = end;
                    }
                }
            }
        }

        public override object[] ParseSerializedValueText(string serializedValueText)
        {
            string[] numbers = serializedValueText.Split( ConditionSerializer.kReferenceValueSeparator );
            // Input that does not split into exactly two parts returns an empty array. The
            // CurrentValue setter then ignores it, because it needs at least two elements.
            if (numbers.Length != 2)
            {
                return new object[0];
            }

            return new object[] { ConditionSerializer.ParseDecimal( numbers[0] ), 
                                  ConditionSerializer.ParseDecimal( numbers[1] ) };
        }

        public override string GetSerializedValueText()
        {
            // Written as From, separator, To, which is the layout ParseSerializedValueText splits
            // back apart. For example, bounds 1 and 5 become "1", the separator, then "5".
            StringBuilder buff = new StringBuilder();
            buff.Append( ConditionSerializer.SerializeDecimal( (decimal)this.mSpinFrom.EditValue ) );
            buff.Append( ConditionSerializer.kReferenceValueSeparator );
            buff.Append( ConditionSerializer.SerializeDecimal( (decimal)this.mSpinTo.EditValue ) );
            return buff.ToString();
        }

        private void InitializeComponent(Type numberType)
        {
            this.mLabelFrom = new DevExpress.XtraEditors.LabelControl();
            this.mLabelTo = new DevExpress.XtraEditors.LabelControl();
            this.mSpinFrom = new ExtendedSpinEditor( numberType );
            this.mSpinTo = new ExtendedSpinEditor( numberType );
            this.SuspendLayout();

            // mLabelFrom
            this.mLabelFrom.Location = new System.Drawing.Point(3, 7);
            this.mLabelFrom.Name = "mLabelFrom";
            this.mLabelFrom.Size = new System.Drawing.Size(28, 13);
            this.mLabelFrom.TabIndex = 2;
            this.mLabelFrom.Text = MaxCustomControlResources.FromText;

            // mLabelTo
            this.mLabelTo.Location = new System.Drawing.Point(135, 7);
            this.mLabelTo.Name = "mLabelTo";
            this.mLabelTo.Size = new System.Drawing.Size(16, 13);
            this.mLabelTo.TabIndex = 2;
            this.mLabelTo.Text = MaxCustomControlResources.ToText;

            // mSpinFrom
            this.mSpinFrom.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mSpinFrom.Location = new System.Drawing.Point(37, 3);
            this.mSpinFrom.Name = "mSpinFrom";
            this.mSpinFrom.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.mSpinFrom.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mSpinFrom.Size = new System.Drawing.Size(92, 20);
            this.mSpinFrom.TabIndex = 3;

            // mSpinTo
            this.mSpinTo.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mSpinTo.Location = new System.Drawing.Point(157, 3);
            this.mSpinTo.Name = "mSpinTo";
            this.mSpinTo.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.mSpinTo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mSpinTo.Size = new System.Drawing.Size(90, 20);
            this.mSpinTo.TabIndex = 4;
            this.mSpinTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            

            // MinMaxNumberEditor
            this.Controls.Add(this.mSpinFrom);
            this.Controls.Add(this.mSpinTo);
            this.Controls.Add(this.mLabelTo);
            this.Controls.Add(this.mLabelFrom);
            this.Name = "MinMaxNumberEditor";
            this.Size = new System.Drawing.Size(250, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private ExtendedSpinEditor mSpinFrom;
        private ExtendedSpinEditor mSpinTo;
        private LabelControl mLabelTo;
        private LabelControl mLabelFrom;
    }
}

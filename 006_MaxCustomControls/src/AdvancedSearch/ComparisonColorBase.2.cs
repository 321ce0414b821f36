namespace MaxCustomControls.AdvancedSearch
{
    using System;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using CSharpUtilities;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    /// <summary>
    /// Editor for color conditions: a reference color plus a byte tolerance.
    /// </summary>
    public abstract class ComparisonColorBase : ComparisonControlPrototypeBase
    {
        #region Constructors
        public ComparisonColorBase()
        {
            this.InitializeComponent();
            this.InitializeComponentLocal();
        }
        #endregion

        #region Public Properties
        public override Type PropertyType
        {
            get
            {
                return typeof(Color);
            }
        }

        /// <summary>
        /// Formats R, G and B with the tolerance; alpha is not shown.
        /// </summary>
        public override string DisplayValueText
        {
            get
            {
                return String.Format(MaxCustomControlResources.ReferenceColorValueFormat, ((Color)this.mColorEdit.EditValue).R,
                                                                                          ((Color)this.mColorEdit.EditValue).G,
                                                                                          ((Color)this.mColorEdit.EditValue).B,
                                                                                          (byte)this.mSpinTolerance.SpecificTypeValue);
            }
        }

        /// <summary>
        /// The value is the pair color and decimal tolerance; the spin editor holds a decimal, not
        /// a byte.
        /// </summary>
        public override object[] CurrentValue
        {
            get
            {
                return new object[] { this.mColorEdit.EditValue, this.mSpinTolerance.EditValue };
            }

            set
            {
                // Both entries must be present and of the right type, or nothing changes, so the
                // color and the tolerance are always set together.
                if (value != null && 1 < value.Length)
                {
                    var color = value[0] as Nullable<Color>;
                    var tolerance = value[1] as Nullable<decimal>;

                    if (color.HasValue && tolerance.HasValue)
                    {
                        this.mColorEdit.EditValue = color;
                        this.mSpinTolerance.EditValue = tolerance;
                    }
                }
            }
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Expects exactly five fields A, R, G, B, tolerance, in the order GetSerializedValueText
        /// writes them. Any other count returns an empty array, which the CurrentValue setter
        /// ignores.
        /// </summary>
        public override object[] ParseSerializedValueText(string serializedValueText)
        {
            var foo = serializedValueText.Split(ConditionSerializer.kReferenceValueSeparator);
            if (5 == foo.Length)
            {
                var a = ConditionSerializer.ParseByte(foo[0]);
                var r = ConditionSerializer.ParseByte(foo[1]);
                var g = ConditionSerializer.ParseByte(foo[2]);
                var b = ConditionSerializer.ParseByte(foo[3]);
                var t = ConditionSerializer.ParseByte(foo[4]);

                // For example "255,10,20,30,5" gives an opaque color with RGB 10,20,30 and a
                // tolerance of 5, if the separator is a comma.
                var c = Color.FromArgb(a, r, g, b);
                var tolerance = (decimal)t;

                return new object[] { c, tolerance };
            }
            return new object[] { };
        }
        public override string GetSerializedValueText()
        {
            var b = new StringBuilder();
            var color = (Color)this.mColorEdit.EditValue;

            b.Append(ConditionSerializer.SerializeByte(color.A));
            b.Append(ConditionSerializer.kReferenceValueSeparator);
            b.Append(ConditionSerializer.SerializeByte(color.R));
            b.Append(ConditionSerializer.kReferenceValueSeparator);
            b.Append(ConditionSerializer.SerializeByte(color.G));
            b.Append(ConditionSerializer.kReferenceValueSeparator);
            b.Append(ConditionSerializer.SerializeByte(color.B));
            b.Append(ConditionSerializer.kReferenceValueSeparator);
            // The tolerance is stored as a byte, so the spin value must stay within 0 to 255.
            b.Append(ConditionSerializer.SerializeByte((byte)(decimal)this.mSpinTolerance.EditValue));
            return b.ToString();
        }
        #endregion
        #region protected methods
        protected Color Color
        {
            get
            {
                return (Color)this.mColorEdit.EditValue;
            }
        }

        protected byte Tolerance
        {
            get
            {
                return (byte)this.mSpinTolerance.SpecificTypeValue;
            }
        }

        #endregion
        #region intialization
        private void InitializeComponentLocal()
        {
            this.mLabelTolerance.Text = MaxCustomControlResources.TolerenceText;
        }

        private void InitializeComponent()
        {
            this.mSpinTolerance = new ExtendedSpinEditor(typeof(byte));
            this.mColorEdit = new ExtendedColorEditor();
            this.mLabelTolerance = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEdit.Properties)).BeginInit();
            this.SuspendLayout();
            this.mColorEdit.EditValue = System.Drawing.Color.Empty;
            this.mColorEdit.Location = new System.Drawing.Point(DPIUtilities.DPIScaleDimension(3), DPIUtilities.DPIScaleDimension(3));
            this.mColorEdit.Name = "mColorEdit";
            this.mColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.mColorEdit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mColorEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mColorEdit.Size = new System.Drawing.Size(DPIUtilities.DPIScaleDimension(140), DPIUtilities.DPIScaleDimension(25));
            this.mColorEdit.TabIndex = 0;
            // 
            // mLabelTolerance
            // 
            this.mLabelTolerance.Location = new System.Drawing.Point(DPIUtilities.DPIScaleDimension(149), DPIUtilities.DPIScaleDimension(7));
            this.mLabelTolerance.Name = "mLabelTolerance";
            this.mLabelTolerance.Size = new System.Drawing.Size(DPIUtilities.DPIScaleDimension(51), DPIUtilities.DPIScaleDimension(13));
            this.mLabelTolerance.TabIndex = 2;
            this.mLabelTolerance.Text = "Tolerence:";
            // 
            // mSpinTolerance
            // 
            this.mSpinTolerance.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.mSpinTolerance.Location = new System.Drawing.Point(DPIUtilities.DPIScaleDimension(206), DPIUtilities.DPIScaleDimension(3));
            this.mSpinTolerance.Name = "mSpinTolerance";
            this.mSpinTolerance.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mSpinTolerance.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mSpinTolerance.Size = new System.Drawing.Size(DPIUtilities.DPIScaleDimension(54), DPIUtilities.DPIScaleDimension(25));
            this.mSpinTolerance.TabIndex = 1;
            this.mSpinTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                        | System.Windows.Forms.AnchorStyles.Left)
                                                                                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // PropertyValueColorEditor
            // 
            this.Controls.Add(this.mLabelTolerance);
            this.Controls.Add(this.mSpinTolerance);
            this.Controls.Add(this.mColorEdit);
            this.Name = "PropertyValueColorEditor";
            this.Size = new System.Drawing.Size(DPIUtilities.DPIScaleDimension(260), DPIUtilities.DPIScaleDimension(30));
            ((System.ComponentModel.ISupportInitialize)(this.mColorEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region internal components

        private LabelControl mLabelTolerance;
        private ExtendedSpinEditor mSpinTolerance;
        private ExtendedColorEditor mColorEdit;

        #endregion
    }
}

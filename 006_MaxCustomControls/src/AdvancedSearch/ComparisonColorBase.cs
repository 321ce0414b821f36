/*
 * Value editor for Color properties: a colour picker plus a byte-typed tolerance spinner, which
 * subclasses pair with a match or no-match operator. The editors hold the colour as a boxed Color
 * and the tolerance as a boxed decimal in their EditValue. CurrentValue, the text form and the
 * protected Color and Tolerance properties all read those two values. The text form is five byte
 * fields (alpha, red, green, blue, tolerance) joined by the serializer's separator.
 * ParseSerializedValueText returns values shaped so that the CurrentValue setter accepts them.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using CSharpUtilities;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
    public abstract class ComparisonColorBase : ComparisonControlPrototypeBase
    {
        #region Constructors
        public ComparisonColorBase()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource text replaces the designer's fixed
            // label text.
            InitializeComponentLocal();
        }
        #endregion // Constructors
        #region ComparisonControlPrototypeBase Members

        public override Type PropertyType
        {
            get { return typeof(Color); }
        }

        public override String DisplayValueText
        {
            // Alpha is left out; only red, green, blue and the tolerance fill the resource format.
            get { return String.Format(MaxCustomControlResources.ReferenceColorValueFormat, ((Color)mColorEdit.EditValue).R, ((Color)mColorEdit.EditValue).G, ((Color)mColorEdit.EditValue).B, (byte)mSpinTolerance.SpecificTypeValue); }
        }
        
        public override Object[] CurrentValue
        {
            get { return new Object[] { mColorEdit.EditValue, mSpinTolerance.EditValue }; }
            set
            {
                // Both elements are required and both must have the right type; if either check
                // fails, neither editor changes.
                if( (null != value) && (1 < value.Length) )
                {
                    if( value[0] as Color? is Color _color )
                    {
                        if( value[1] as decimal? is decimal _decimal )
                        {
                            mColorEdit.EditValue = _color;
                            mSpinTolerance.EditValue = _decimal;
                        }
                    }
                }
            }
        }

        public override Object[] ParseSerializedValueText(String serializedValueText)
        {
            String[] tokens = serializedValueText.Split(ConditionSerializer.kReferenceValueSeparator);
            // Anything but exactly five fields yields an empty array, which the CurrentValue
            // setter ignores because it needs at least two elements.
            if( 5 == tokens.Length )
            {
                Color color = Color.FromArgb(ConditionSerializer.ParseByte(tokens[0]), ConditionSerializer.ParseByte(tokens[1]), ConditionSerializer.ParseByte(tokens[2]), ConditionSerializer.ParseByte(tokens[3]));
                // Read as a byte and widened to decimal, since the setter only accepts a decimal
                // tolerance.
                Decimal tolerance = ConditionSerializer.ParseByte(tokens[4]);
                return new Object[] { color, tolerance };
            }
            else
            {
                return new Object[] { };
            }
        }

        public override String GetSerializedValueText()
        {
            StringBuilder serializedValueText = new StringBuilder();
            
            // The colour goes out alpha first, matching the argument order Color.FromArgb takes
            // when ParseSerializedValueText reads it back.
            Color color = (Color)mColorEdit.EditValue;
            serializedValueText.Append(ConditionSerializer.SerializeByte(color.A));
            serializedValueText.Append(ConditionSerializer.kReferenceValueSeparator);
            serializedValueText.Append(ConditionSerializer.SerializeByte(color.R));
            serializedValueText.Append(ConditionSerializer.kReferenceValueSeparator);
            serializedValueText.Append(ConditionSerializer.SerializeByte(color.G));
            serializedValueText.Append(ConditionSerializer.kReferenceValueSeparator);
            serializedValueText.Append(ConditionSerializer.SerializeByte(color.B));
            
            serializedValueText.Append(ConditionSerializer.kReferenceValueSeparator);
            
            serializedValueText.Append(ConditionSerializer.SerializeByte((byte)(decimal)mSpinTolerance.EditValue));

            return serializedValueText.ToString();
        }

        #endregion // ComparisonControlPrototypeBase Members

        #region Protected Members
        protected Color Color
        {
            get { return (Color)mColorEdit.EditValue; }
        }

        protected byte Tolerance
        {
            get { return (byte)mSpinTolerance.SpecificTypeValue; }
        }

        /// <summary>
        /// True for nodes whose value is a Color whose red, green and blue each lie within the
        /// tolerance of the reference colour (alpha is left out, as in DisplayValueText); null
        /// when there is no property.
        /// </summary>
        protected Predicate<TraversalNode> CreateMatchPredicate(PropertyDescriptor property)
        {
            if( null == property )
            {
                return null;
            }
            Color reference = Color;
            int tolerance = Tolerance;
            return node => property.GetValue(node) is Color value
                && Math.Abs(value.R - reference.R) <= tolerance
                && Math.Abs(value.G - reference.G) <= tolerance
                && Math.Abs(value.B - reference.B) <= tolerance;
        }

        #endregion  // Protected Members

        #region Windows.Forms Members
        private void InitializeComponentLocal()
        {
            mLabelTolerance.Text = MaxCustomControlResources.TolerenceText;
        }

        private void InitializeComponent()
        {
            mSpinTolerance = new ExtendedSpinEditor(typeof(byte));
            mColorEdit = new ExtendedColorEditor();
            this.mLabelTolerance = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mColorEdit
            // 
            this.mColorEdit.EditValue = System.Drawing.Color.Empty;
            this.mColorEdit.Location = new Point(DPIUtilities.DPIScaleDimension(3), DPIUtilities.DPIScaleDimension(3));
            this.mColorEdit.Name = "mColorEdit";
            this.mColorEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.mColorEdit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mColorEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mColorEdit.Size = new Size(DPIUtilities.DPIScaleDimension(140), DPIUtilities.DPIScaleDimension(25));
            this.mColorEdit.TabIndex = 0;
            // 
            // mLabelTolerance
            // 
            this.mLabelTolerance.Location = new Point(DPIUtilities.DPIScaleDimension(149), DPIUtilities.DPIScaleDimension(7));
            this.mLabelTolerance.Name = "mLabelTolerance";
            this.mLabelTolerance.Size = new Size(DPIUtilities.DPIScaleDimension(51), DPIUtilities.DPIScaleDimension(13));
            this.mLabelTolerance.TabIndex = 2;
            this.mLabelTolerance.Text = "Tolerence:";
            // 
            // mSpinTolerance
            // 
            this.mSpinTolerance.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.mSpinTolerance.Location = new Point(DPIUtilities.DPIScaleDimension(206), DPIUtilities.DPIScaleDimension(3));
            this.mSpinTolerance.Name = "mSpinTolerance";
            this.mSpinTolerance.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mSpinTolerance.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mSpinTolerance.Size = new Size(DPIUtilities.DPIScaleDimension(54), DPIUtilities.DPIScaleDimension(25));
            this.mSpinTolerance.TabIndex = 1;
            this.mSpinTolerance.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            // 
            // PropertyValueColorEditor
            // 
            this.Controls.Add(this.mLabelTolerance);
            this.Controls.Add(this.mSpinTolerance);
            this.Controls.Add(this.mColorEdit);
            this.Name = "PropertyValueColorEditor";
            this.Size = new Size(DPIUtilities.DPIScaleDimension(260), DPIUtilities.DPIScaleDimension(30));
            ((System.ComponentModel.ISupportInitialize)(this.mColorEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ExtendedSpinEditor mSpinTolerance;
        private ExtendedColorEditor mColorEdit;
        private DevExpress.XtraEditors.LabelControl mLabelTolerance;

        #endregion // Windows.Forms Members
    }
}

namespace MaxCustomControls.AdvancedSearch
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CSharpUtilities;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Editor for bool conditions: one check box whose caption shows True or False.
    /// </summary>
    public abstract class ComparisonBoolBase : ComparisonControlPrototypeBase
    {
        #region Constructors

        public ComparisonBoolBase()
        {
            this.InitializeComponent();
            this.InitializeComponentLocal();
            // Set after the handler is attached, so the caption is already filled in when the
            // control is shown.
            this.mCheckTrueOrFalse.Checked = true;
        }
        #endregion

        #region Public Properties
        public override Type PropertyType
        {
            get
            {
                return typeof(bool);
            }
        }

        public override string DisplayValueText
        {
            get
            {
                return this.mCheckTrueOrFalse.Text;
            }
        }

        /// <summary>
        /// The value is a one-element array holding the checked state.
        /// </summary>
        public override object[] CurrentValue
        {
            get
            {
                return new object[] { this.mCheckTrueOrFalse.Checked };
            }

            set
            {
                // Empty, null or non-bool input leaves the check box unchanged.
                if (value != null && 0 < value.Length)
                {
                    var foo = value[0] as bool?;
                    if (foo != null)
                        {
                            this.mCheckTrueOrFalse.Checked = foo.Value;
                        }
                }
            }
        }
        #endregion
        #region public methods
        public override object[] ParseSerializedValueText(string serializedValueText)
        {
            return new object[] { ConditionSerializer.ParseBool(serializedValueText) };
        }

        public override string GetSerializedValueText()
        {
            return ConditionSerializer.SerializeBool(this.mCheckTrueOrFalse.Checked);
        }
        #endregion
        #region Protected Methods
        protected bool Checked
        {
            get
            {
                return this.mCheckTrueOrFalse.Checked;
            }
        }
        #endregion
        #region local methods

        /// <summary>
        /// Keeps the caption in step with the state, so DisplayValueText reflects the current
        /// value.
        /// </summary>
        private void HandleCheckedChanged(object sender, EventArgs e)
        {
            if (this.mCheckTrueOrFalse.Checked)
            {
                this.mCheckTrueOrFalse.Text = MaxCustomControlResources.TrueText;
            }
            else
            {
                this.mCheckTrueOrFalse.Text = MaxCustomControlResources.FalseText;
            }
        }
        #endregion
        #region Initialization
        private void InitializeComponentLocal()
        {
            this.mCheckTrueOrFalse.CheckedChanged += this.HandleCheckedChanged;
        }

        private void InitializeComponent()
        {
            this.mCheckTrueOrFalse = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckTrueOrFalse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mCheckTrueOrFalse
            // 
            this.mCheckTrueOrFalse.Location = new System.Drawing.Point(3, 3);
            this.mCheckTrueOrFalse.Name = "mCheckTrueOrFalse";
            this.mCheckTrueOrFalse.Size = new System.Drawing.Size(257, 25);
            this.mCheckTrueOrFalse.TabIndex = 0;
            this.mCheckTrueOrFalse.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mCheckTrueOrFalse.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // BoolEditor
            // 
            this.Controls.Add(this.mCheckTrueOrFalse);
            this.Name = "BoolEditor";
            this.Size = new System.Drawing.Size(260, 30);
            ((System.ComponentModel.ISupportInitialize)(this.mCheckTrueOrFalse.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region internal components

        private CheckEdit mCheckTrueOrFalse;

        #endregion
    }
}

/*
 * Wraps a single check box as the value editor for bool properties, and subclasses add only the
 * operator caption and cloning. The check box state is the whole value. CurrentValue, the text
 * form and the protected Checked property all read that state. HandleCheckedChanged keeps the
 * check box caption in step with it, so DisplayValueText shows the localized true or false text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
    public abstract class ComparisonBoolBase : ComparisonControlPrototypeBase
    {
        #region Constructors
        public ComparisonBoolBase()
        {
            InitializeComponent();
            // Hooks the caption handler after InitializeComponent creates the check box and before
            // the Checked assignment below, so that assignment already updates the caption.
            InitializeComponentLocal();

            // Set update state.
            mCheckTrueOrFalse.Checked = true;
        }
        #endregion // Constructors

        #region ComparisonControlPrototypeBase Members

        public override Type PropertyType
        {
            get { return typeof(bool); }
        }

        public override String DisplayValueText
        {
            get { return mCheckTrueOrFalse.Text; }
        }

        public override Object[] CurrentValue
        {
            get { return new Object[] { mCheckTrueOrFalse.Checked }; }
            set
            {
                if( (null != value) && (0 < value.Length) )
                {
                    // Any first element that is not a bool, null included, fails the pattern and
                    // leaves the check box unchanged.
                    if( value[0] as bool? is bool _value )
                    {
                        mCheckTrueOrFalse.Checked = _value;
                    }
                }
            }
        }
        
        public override Object[] ParseSerializedValueText(String serializedValueText)
        {
            return new Object[] { ConditionSerializer.ParseBool(serializedValueText) };
        }

        public override String GetSerializedValueText()
        {
            return ConditionSerializer.SerializeBool(mCheckTrueOrFalse.Checked);
        }

        #endregion // ComparisonControlPrototypeBase Members

        #region Protected Members
        protected bool Checked
        {
            get { return mCheckTrueOrFalse.Checked; }
        }

        /// <summary>
        /// True for nodes whose value is a bool equal to the check box state when the predicate is
        /// made; null when there is no property.
        /// </summary>
        protected Predicate<TraversalNode> CreateIsPredicate(PropertyDescriptor property)
        {
            if( null == property )
            {
                return null;
            }
            bool reference = Checked;
            return node => property.GetValue(node) is bool value && value == reference;
        }

        #endregion // Protected Members

        #region Event Handlers
        private void HandleCheckedChanged(object sender, EventArgs e)
        {
            // The caption set here is also what DisplayValueText returns, so it must track every
            // change of state.
            if( mCheckTrueOrFalse.Checked )
            {
                mCheckTrueOrFalse.Text = MaxCustomControlResources.TrueText;
            }
            else
            {
                mCheckTrueOrFalse.Text = MaxCustomControlResources.FalseText;
            }
        }

        #endregion // Event Handlers

        #region Windows.Forms Members
        private void InitializeComponentLocal()
        {
            mCheckTrueOrFalse.CheckedChanged += new EventHandler(this.HandleCheckedChanged);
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

        private DevExpress.XtraEditors.CheckEdit mCheckTrueOrFalse;

        #endregion // Windows.Forms Members
    }
}

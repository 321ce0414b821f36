/*
 * The "new condition" panel above the condition list: pick a property of the data facade's rows
 * (the ones ConditionHelper offers, so a condition saved as text finds its property again), pick one
 * of the comparisons the comparison manager offers for that property's type, enter the reference
 * value in the comparison's own control, then CreateCondition builds a Condition from the three.
 * ConditionValid is true while a property and a comparison are chosen and the comparison builds a
 * predicate from its value (a regular expression that does not parse does not);
 * ConditionValidChanged reports each change of it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CSharpUtilities;
using DevExpress.XtraEditors;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
    public class ConditionEditor : MaxUserControl
    {
        public ConditionEditor(DataFacade dataFacade, ComparisonControlManager comparisonManager)
        {
            mDataFacade = dataFacade;
            mComparisonManager = comparisonManager;
            InitializeComponent();

            // Nothing is chosen at first, so the condition starts invalid (the condition list's Add
            // button starts disabled and follows ConditionValidChanged from there).
            foreach (PropertyDescriptor property in new ConditionHelper(dataFacade, comparisonManager).PropertyCollection)
            {
                mPropertyCombo.Items.Add(new PropertyItem(property));
            }
        }

        public bool ConditionValid
        {
            get { return mConditionValid; }
        }

        public event EventHandler<ValueChangedEventArgs<bool>> ConditionValidChanged;

        /// <summary>
        /// A new condition on the chosen property with a copy of the chosen comparison and its
        /// value; null while the condition is not valid.
        /// </summary>
        public Condition CreateCondition()
        {
            UpdateConditionValid();
            if (!mConditionValid)
            {
                return null;
            }

            Condition condition = new Condition(mDataFacade, mComparisonManager);
            condition.CurrentProperty = SelectedProperty;
            condition.ComparisonControl = SelectedComparison.Clone();
            return condition;
        }

        private PropertyDescriptor SelectedProperty
        {
            get { return (mPropertyCombo.SelectedItem as PropertyItem)?.Property; }
        }

        private ComparisonControlPrototypeBase SelectedComparison
        {
            get { return mComparisonCombo.SelectedItem as ComparisonControlPrototypeBase; }
        }

        private void HandlePropertyChanged(object sender, EventArgs e)
        {
            // The manager hands out fresh comparison panels for the property's type.
            mComparisonCombo.Items.Clear();
            if (SelectedProperty != null)
            {
                foreach (ComparisonControlPrototypeBase comparison in mComparisonManager.GetAvailableComparisons(SelectedProperty.PropertyType))
                {
                    mComparisonCombo.Items.Add(comparison);
                }
            }
            if (mComparisonCombo.Items.Count > 0)
            {
                mComparisonCombo.SelectedIndex = 0;
            }
            else
            {
                HandleComparisonChanged(sender, e);
            }
        }

        private void HandleComparisonChanged(object sender, EventArgs e)
        {
            mValuePanel.Controls.Clear();
            ComparisonControlPrototypeBase comparison = SelectedComparison;
            if (comparison != null)
            {
                // The value entered so far moves onto the newly chosen panel when it fits (as
                // Condition.ChangeComparison does).
                if (mShownComparison != null && mShownComparison != comparison)
                {
                    comparison.CurrentValue = mShownComparison.CurrentValue;
                }
                mShownComparison = comparison;
                if (comparison.ConditionEditor != this)
                {
                    comparison.ConditionEditor = this;
                    // Each value editor of the panel reports its changes, so validity follows the
                    // value as it is typed.
                    foreach (Control control in comparison.Controls)
                    {
                        BaseEdit edit = control as BaseEdit;
                        if (edit != null)
                        {
                            edit.EditValueChanged += HandleValueChanged;
                        }
                    }
                }
                comparison.Dock = DockStyle.Fill;
                mValuePanel.Controls.Add(comparison);
            }
            UpdateConditionValid();
        }

        private void HandleValueChanged(object sender, EventArgs e)
        {
            UpdateConditionValid();
        }

        private void UpdateConditionValid()
        {
            bool valid = SelectedProperty != null && SelectedComparison != null
                && SelectedComparison.CreatePredicate(SelectedProperty) != null;
            if (valid == mConditionValid)
            {
                return;
            }
            bool oldValue = mConditionValid;
            mConditionValid = valid;
            DelegateCaller.Call(ConditionValidChanged, this, new ValueChangedEventArgs<bool>(oldValue, valid));
        }

        private void InitializeComponent()
        {
            mPropertyCombo = new ComboBox();
            mComparisonCombo = new ComboBox();
            mValuePanel = new Panel();
            SuspendLayout();

            mPropertyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mPropertyCombo.Location = new Point(DPIUtilities.DPIScaleDimension(3), DPIUtilities.DPIScaleDimension(6));
            mPropertyCombo.Name = "mPropertyCombo";
            mPropertyCombo.Size = new Size(DPIUtilities.DPIScaleDimension(170), DPIUtilities.DPIScaleDimension(21));
            mPropertyCombo.TabIndex = 0;
            mPropertyCombo.SelectedIndexChanged += HandlePropertyChanged;

            mComparisonCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mComparisonCombo.Location = new Point(DPIUtilities.DPIScaleDimension(179), DPIUtilities.DPIScaleDimension(6));
            mComparisonCombo.Name = "mComparisonCombo";
            mComparisonCombo.Size = new Size(DPIUtilities.DPIScaleDimension(180), DPIUtilities.DPIScaleDimension(21));
            mComparisonCombo.TabIndex = 1;
            mComparisonCombo.SelectedIndexChanged += HandleComparisonChanged;

            mValuePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mValuePanel.Location = new Point(DPIUtilities.DPIScaleDimension(365), DPIUtilities.DPIScaleDimension(3));
            mValuePanel.Name = "mValuePanel";
            mValuePanel.Size = new Size(DPIUtilities.DPIScaleDimension(270), DPIUtilities.DPIScaleDimension(30));
            mValuePanel.TabIndex = 2;

            Controls.Add(mPropertyCombo);
            Controls.Add(mComparisonCombo);
            Controls.Add(mValuePanel);
            Name = "ConditionEditor";
            Size = new Size(DPIUtilities.DPIScaleDimension(640), DPIUtilities.DPIScaleDimension(54));
            ResumeLayout(false);
        }

        /// <summary>Shows a property by its display name in the combo box.</summary>
        private sealed class PropertyItem
        {
            public PropertyItem(PropertyDescriptor property)
            {
                Property = property;
            }

            public PropertyDescriptor Property { get; private set; }

            public override string ToString()
            {
                return Property.DisplayName;
            }
        }

        private readonly DataFacade mDataFacade;
        private readonly ComparisonControlManager mComparisonManager;
        private ComboBox mPropertyCombo;
        private ComboBox mComparisonCombo;
        private Panel mValuePanel;
        private ComparisonControlPrototypeBase mShownComparison;
        private bool mConditionValid;
    }
}

/*
 * The "new condition" panel above the condition list: pick a property of the data facade's rows,
 * pick one of the comparisons the comparison manager offers for that property's type, enter the
 * reference value in the comparison's own control, then CreateCondition builds a Condition from the
 * three. ConditionValid is true while a property and a comparison are chosen; ConditionValidChanged
 * reports each change of it. A plain shell for now: the advanced-search work fills in the rest.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CSharpUtilities;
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

            if (mDataFacade != null)
            {
                foreach (PropertyDescriptor property in mDataFacade.GetItemProperties())
                {
                    if (mComparisonManager != null && mComparisonManager.GetAvailableComparisons(property.PropertyType).Count > 0)
                    {
                        mPropertyCombo.Items.Add(new PropertyItem(property));
                    }
                }
            }
            if (mPropertyCombo.Items.Count > 0)
            {
                mPropertyCombo.SelectedIndex = 0;
            }
        }

        public bool ConditionValid
        {
            get { return mConditionValid; }
        }

        public event EventHandler<ValueChangedEventArgs<bool>> ConditionValidChanged;

        /// <summary>
        /// Returns null while no property or comparison is chosen.
        /// </summary>
        public Condition CreateCondition()
        {
            PropertyItem propertyItem = mPropertyCombo.SelectedItem as PropertyItem;
            ComparisonControlPrototypeBase comparison = mComparisonCombo.SelectedItem as ComparisonControlPrototypeBase;
            if (propertyItem == null || comparison == null)
            {
                return null;
            }

            Condition condition = new Condition(mDataFacade, mComparisonManager);
            condition.CurrentProperty = propertyItem.Property;
            ComparisonControlPrototypeBase comparisonCopy = comparison.Clone();
            comparisonCopy.CurrentValue = comparison.CurrentValue;
            condition.ComparisonControl = comparisonCopy;
            condition.CurrentProperty = propertyItem.Property;
            return condition;
        }

        private void HandlePropertyChanged(object sender, EventArgs e)
        {
            mComparisonCombo.Items.Clear();
            PropertyItem propertyItem = mPropertyCombo.SelectedItem as PropertyItem;
            if (propertyItem != null && mComparisonManager != null)
            {
                foreach (ComparisonControlPrototypeBase comparison in mComparisonManager.GetAvailableComparisons(propertyItem.Property.PropertyType))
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
            ComparisonControlPrototypeBase comparison = mComparisonCombo.SelectedItem as ComparisonControlPrototypeBase;
            if (comparison != null)
            {
                comparison.ConditionEditor = this;
                comparison.Dock = DockStyle.Fill;
                mValuePanel.Controls.Add(comparison);
            }
            SetConditionValid(mPropertyCombo.SelectedItem != null && comparison != null);
        }

        private void SetConditionValid(bool valid)
        {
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
            mPropertyCombo.Location = new Point(0, 0);
            mPropertyCombo.Size = new Size(150, 21);
            mPropertyCombo.SelectedIndexChanged += HandlePropertyChanged;

            mComparisonCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mComparisonCombo.Location = new Point(155, 0);
            mComparisonCombo.Size = new Size(150, 21);
            mComparisonCombo.SelectedIndexChanged += HandleComparisonChanged;

            mValuePanel.Location = new Point(310, 0);
            mValuePanel.Size = new Size(250, 30);
            mValuePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            Controls.Add(mPropertyCombo);
            Controls.Add(mComparisonCombo);
            Controls.Add(mValuePanel);
            Size = new Size(565, 32);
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
        private bool mConditionValid;
    }
}

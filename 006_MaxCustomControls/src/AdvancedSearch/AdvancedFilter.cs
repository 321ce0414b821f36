/*
 * The explorer's advanced filter: a list of search conditions, matched all or any, that hides the
 * rows failing them while it is enabled. It is one ConditionListFilterItem of the data facade's
 * filter model. ShowModal edits copies of the conditions in a dialog (a ConditionListControl);
 * OK keeps them, Cancel leaves the filter as it was. Valid is true while at least one condition
 * builds a predicate (an invalid one, such as a regular expression that does not parse, does not
 * apply), and Enabled can only be switched on while it is valid. EnabledChanged and ValidChanged
 * report the two flags. The conditions are saved as text with the explorer state (DataSourceText).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CSharpUtilities;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
    public class AdvancedFilter
    {
        public AdvancedFilter(DataFacade dataFacade, ComparisonControlManager comparisonManager)
        {
            mDataFacade = dataFacade;
            mComparisonManager = comparisonManager;
            mFilterItem.Conditions = new ConditionListDataSource();
            mFilterItem.MatchAll = true;
            mFilterItem.Enabled = false;
        }

        public event EventHandler EnabledChanged;
        public event EventHandler ValidChanged;

        public bool Valid
        {
            get { return mFilterItem.Conditions.Exists(condition => condition.Predicate != null); }
        }

        public bool Enabled
        {
            get { return mFilterItem.Enabled; }
            set
            {
                bool enabled = value && Valid;
                if (enabled == mFilterItem.Enabled)
                {
                    return;
                }
                mFilterItem.Enabled = enabled;
                // Joins the facade's filters the first time it is switched on; the model filters the
                // rows again on each later change of the item.
                if (enabled && !mAddedToModel && mDataFacade != null)
                {
                    mDataFacade.FilterModel.AddFilter(mFilterItem);
                    mAddedToModel = true;
                }
                DelegateCaller.Call(EnabledChanged, this, EventArgs.Empty);
            }
        }

        public bool MatchAll
        {
            get { return mFilterItem.MatchAll; }
            set { mFilterItem.MatchAll = value; }
        }

        public Size DialogSize { get; set; } = new Size(660, 300);
        public Point DialogLocation { get; set; } = Point.Empty;

        /// <summary>
        /// The conditions as saved text; setting it replaces the conditions.
        /// </summary>
        public string DataSourceText
        {
            get { return mFilterItem.Conditions.GetSerializedText(); }
            set
            {
                SetConditions(string.IsNullOrEmpty(value)
                    ? new ConditionListDataSource()
                    : ConditionListDataSource.ParseFromSerializedText(value, mDataFacade, mComparisonManager));
            }
        }

        /// <summary>
        /// Edits copies of the conditions in a modal dialog; OK keeps the edited list and match
        /// mode, Cancel the old ones.
        /// </summary>
        public DialogResult ShowModal()
        {
            using (Form form = new Form())
            {
                ConditionListControl conditionList = new ConditionListControl(mDataFacade, mComparisonManager);
                ConditionListDataSource edited = new ConditionListDataSource();
                edited.AddRange(mFilterItem.Conditions.ConvertAll(condition => new Condition(condition)));
                conditionList.DataSource = edited;
                conditionList.RefreshDataSource();
                conditionList.MatchAll = MatchAll;
                conditionList.Dock = DockStyle.Fill;

                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
                buttons.Controls.Add(ok);
                buttons.Controls.Add(cancel);

                form.Text = MaxCustomControlResources.ConfigureAdvancedFilterText.TrimEnd('.');
                form.Controls.Add(conditionList);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.ShowInTaskbar = false;
                form.Size = DialogSize;
                if (!DialogLocation.IsEmpty)
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = DialogLocation;
                }

                DialogResult result = form.ShowDialog();
                DialogSize = form.Size;
                DialogLocation = form.Location;
                if (result == DialogResult.OK)
                {
                    MatchAll = conditionList.MatchAll;
                    SetConditions(conditionList.DataSource);
                }
                return result;
            }
        }

        private void SetConditions(ConditionListDataSource conditions)
        {
            bool wasValid = Valid;
            mFilterItem.Conditions = conditions ?? new ConditionListDataSource();
            if (!Valid)
            {
                Enabled = false;
            }
            if (wasValid != Valid)
            {
                DelegateCaller.Call(ValidChanged, this, EventArgs.Empty);
            }
        }

        private readonly DataFacade mDataFacade;
        private readonly ComparisonControlManager mComparisonManager;
        private readonly ConditionListFilterItem mFilterItem = new ConditionListFilterItem();
        private bool mAddedToModel;
    }
}

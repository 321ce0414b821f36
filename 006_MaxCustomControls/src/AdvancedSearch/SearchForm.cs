/*
 * Modal "select by search" dialog: a condition list over the explorer's data facade with OK and
 * Cancel. OK raises SearchFinished with the predicate the listed conditions make (null when the
 * list is empty, which the caller takes as "select nothing"); Cancel closes without raising it.
 * A plain shell for now: the advanced-search work fills in the rest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ExplorerFramework;

namespace MaxCustomControls.AdvancedSearch
{
    internal class SearchForm : MaxForm
    {
        public SearchForm(DataFacade dataFacade, ComparisonControlManager comparisonManager)
        {
            mConditionList = new ConditionListControl(dataFacade, comparisonManager);
            InitializeComponent();
        }

        public event FinishEventHandler SearchFinished;

        public DialogResult ShowModal()
        {
            return ShowDialog();
        }

        private void HandleOkClick(object sender, EventArgs e)
        {
            FinishEventHandler handler = SearchFinished;
            if (handler != null)
            {
                handler(this, new FinishEventArgs(mConditionList.CreatePredicate()));
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            mOkButton = new Button();
            mCancelButton = new Button();
            mButtonPanel = new FlowLayoutPanel();
            SuspendLayout();

            mOkButton.Text = "OK";
            mOkButton.Click += HandleOkClick;
            mCancelButton.Text = "Cancel";
            mCancelButton.DialogResult = DialogResult.Cancel;

            mButtonPanel.FlowDirection = FlowDirection.RightToLeft;
            mButtonPanel.Dock = DockStyle.Bottom;
            mButtonPanel.Height = 32;
            mButtonPanel.Controls.Add(mCancelButton);
            mButtonPanel.Controls.Add(mOkButton);

            mConditionList.Dock = DockStyle.Fill;

            Controls.Add(mConditionList);
            Controls.Add(mButtonPanel);
            AcceptButton = mOkButton;
            CancelButton = mCancelButton;
            ClientSize = new Size(600, 400);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = MaxCustomControlResources.ConfigureAdvancedFilterText;
            ResumeLayout(false);
        }

        private readonly ConditionListControl mConditionList;
        private Button mOkButton;
        private Button mCancelButton;
        private FlowLayoutPanel mButtonPanel;
    }
}

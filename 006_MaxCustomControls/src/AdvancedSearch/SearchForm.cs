/*
 * Modal "select by search" dialog: a condition list over the explorer's data facade with OK and
 * Cancel. OK finishes the search: SearchFinished carries the predicate the listed conditions make
 * with the chosen Match All / Match Any (null when no condition applies, which the caller takes as
 * "select nothing"), and the form closes; Cancel closes without raising it.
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

        /// <summary>
        /// Raises SearchFinished with the conditions' predicate.
        /// </summary>
        internal void Finish()
        {
            FinishEventHandler handler = SearchFinished;
            if (handler != null)
            {
                handler(this, new FinishEventArgs(mConditionList.CreatePredicate()));
            }
        }

        private void HandleOkClick(object sender, EventArgs e)
        {
            Finish();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            mOkButton = new Button();
            mCancelButton = new Button();
            mButtonPanel = new FlowLayoutPanel();
            SuspendLayout();

            mOkButton.Name = "mOkButton";
            mOkButton.Text = "OK";
            mOkButton.Click += HandleOkClick;
            mCancelButton.Name = "mCancelButton";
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
            ClientSize = new Size(640, 240);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Search";
            ResumeLayout(false);
        }

        private readonly ConditionListControl mConditionList;
        private Button mOkButton;
        private Button mCancelButton;
        private FlowLayoutPanel mButtonPanel;
    }
}

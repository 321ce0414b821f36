/*
 * Lays out the toolstrips of one ToolStripPanel (one edge of a ToolStripContainer) in rows. Each
 * toolstrip is registered at a row; PerformLayout joins the visible ones not yet on the panel to
 * their row, in the order they were added, rows with nothing visible taking no place. A hidden
 * toolstrip stays off the panel until it is shown: its VisibleChanged raises
 * ToolStripVisibleChanged so the owner lays everything out again. BeginLayout and EndLayout
 * bracket a pass so the pass itself raises nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxCustomControls
{
    internal class ToolStripPanelLayout
    {
        public ToolStripPanelLayout(ToolStripPanel aToolStripPanel)
        {
            mPanel = aToolStripPanel;
        }

        public event EventHandler ToolStripVisibleChanged;

        public void BeginLayout()
        {
            mInLayout = true;
        }

        public void EndLayout()
        {
            mInLayout = false;
        }

        /// <summary>
        /// Forgets every registered toolstrip and takes them off the panel.
        /// </summary>
        public void Clear()
        {
            foreach (List<ToolStrip> row in mRows)
            {
                foreach (ToolStrip toolStrip in row)
                {
                    toolStrip.VisibleChanged -= HandleToolStripVisibleChanged;
                    mPanel.Controls.Remove(toolStrip);
                }
            }
            mRows.Clear();
        }

        public void AddToolStripAtRow(int row, ToolStrip toolStrip)
        {
            if (toolStrip == null || row < 0)
            {
                return;
            }
            foreach (List<ToolStrip> existingRow in mRows)
            {
                if (existingRow.Contains(toolStrip))
                {
                    return;
                }
            }
            while (mRows.Count <= row)
            {
                mRows.Add(new List<ToolStrip>());
            }
            mRows[row].Add(toolStrip);
            toolStrip.VisibleChanged += HandleToolStripVisibleChanged;
        }

        public void PerformLayout()
        {
            int rowIndex = 0;
            foreach (List<ToolStrip> row in mRows)
            {
                bool rowUsed = false;
                foreach (ToolStrip toolStrip in row)
                {
                    // A hidden toolstrip is joined when it is shown (its VisibleChanged lays out again).
                    if (!toolStrip.Visible)
                    {
                        continue;
                    }
                    if (toolStrip.Parent != mPanel)
                    {
                        mPanel.Join(toolStrip, rowIndex);
                    }
                    rowUsed = true;
                }
                if (rowUsed)
                {
                    ++rowIndex;
                }
            }
        }

        private void HandleToolStripVisibleChanged(object sender, EventArgs e)
        {
            if (mInLayout)
            {
                return;
            }
            EventHandler handler = ToolStripVisibleChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private readonly ToolStripPanel mPanel;
        private readonly List<List<ToolStrip>> mRows = new List<List<ToolStrip>>();
        private bool mInLayout;
    }
}

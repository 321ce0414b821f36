/*
 * Wraps a ToolStripContainer with one ToolStripPanelLayout per edge, so callers can place
 * toolstrips by edge and row and then lay out the whole container in one pass. A counter kept by
 * SuspendLayout and ResumeLayout gates PerformLayout, which also runs whenever any panel reports a
 * toolstrip visibility change. PerformLayout wraps the container's own suspend and resume around
 * BeginLayout, PerformLayout and EndLayout on each panel layout, so each panel is arranged before
 * the container lays itself out. Clear empties all four panel layouts.
 */
using System;
using System.Windows.Forms;

namespace MaxCustomControls
{
    /// <summary>
    /// Class that manages the toolstrip container panel (& makes it much simpler to use).
    /// </summary>
    internal class ToolStripContainerLayout
    {
        /// <summary>
        /// All four panel layouts are created here, so GetToolStripPanelLayoutInfo never returns
        /// null for a named edge.
        /// </summary>
        public ToolStripContainerLayout(ToolStripContainer aToolStripContainer)
        {
            mToolStripContainer = aToolStripContainer;
            mTopToolStripPanelInfo = new ToolStripPanelLayout(mToolStripContainer.TopToolStripPanel);
            // The same handler serves all four edges, so a visibility change on any edge lays out
            // the whole container again.
            mTopToolStripPanelInfo.ToolStripVisibleChanged += HandleToolStripVisibleChanged;
            mLeftToolStripPanelInfo = new ToolStripPanelLayout(mToolStripContainer.LeftToolStripPanel);
            mLeftToolStripPanelInfo.ToolStripVisibleChanged += HandleToolStripVisibleChanged;
            mBottomToolStripPanelInfo = new ToolStripPanelLayout(mToolStripContainer.BottomToolStripPanel);
            mBottomToolStripPanelInfo.ToolStripVisibleChanged += HandleToolStripVisibleChanged;
            mRightToolStripPanelInfo = new ToolStripPanelLayout(mToolStripContainer.RightToolStripPanel);
            mRightToolStripPanelInfo.ToolStripVisibleChanged += HandleToolStripVisibleChanged;
        }

        /// <summary>
        /// Clear the toolstrip layout container. Should be performed when the UI Config changes.
        /// </summary>
        public void Clear()
        {
            // Only the panel layouts are cleared; the suspend count keeps its value.
            mTopToolStripPanelInfo.Clear();
            mLeftToolStripPanelInfo.Clear();
            mBottomToolStripPanelInfo.Clear();
            mRightToolStripPanelInfo.Clear();
        }

        /// <summary>
        /// Add the toolstrip to the appropriate toolstrip panel at the desired row
        /// </summary>
        /// <param name="location"></param>
        /// <param name="row"></param>
        /// <param name="toolStrip"></param>
        public void AddToolStrip(ToolStripPanelLocation location, int row, ToolStrip toolStrip)
        {
            // An unknown location gives null, and the toolstrip is then not added anywhere.
            ToolStripPanelLayout panelInfo = GetToolStripPanelLayoutInfo(location);
            if (panelInfo != null)
            {
                panelInfo.AddToolStripAtRow(row, toolStrip);
            }
        }

        /// <summary>
        /// Prevents the ToolStripContainer from running its layout logic. Can be called multiple times.
        /// </summary>
        public void SuspendLayout()
        {
            // Calls nest, so two SuspendLayout calls need two ResumeLayout calls before
            // PerformLayout runs again.
            ++mSuspendLayoutCount;
        }

        /// <summary>
        /// Releases one suspended call to the layout logic. Use PerformLayout() to force a relayout.
        /// </summary>
        public void ResumeLayout()
        {
            // Extra ResumeLayout calls stop at zero, so they cannot cancel a later SuspendLayout.
            if (mSuspendLayoutCount > 0)
            {
                --mSuspendLayoutCount;
            }
        }

        /// <summary>
        /// Performs layout on the toolstrip container if SuspendLayout() has not been called an equal number of times as ResumeLayout()
        /// </summary>
        public void PerformLayout()
        {
            // While suspended, the request is dropped rather than queued, so a PerformLayout call
            // is needed after the last ResumeLayout.
            if (mSuspendLayoutCount > 0)
            {
                return;
            }

            // This dance is necessary because without it, despite calling the layout for the 
            // Toolstrip container, if the top panel does not have any toolstrips visible, it does
            // not get laid out, and can overlap the content panel of the Toolstrip container
            // So have to reset the layout logic for the container and it's panels
            mToolStripContainer.ContentPanel.SuspendLayout();
            // Only the content and top panels are suspended here; the left, bottom and right
            // panels are resumed and laid out below without a matching suspend.
            mToolStripContainer.TopToolStripPanel.SuspendLayout();
            mToolStripContainer.SuspendLayout();
            {
                // Tell all the panel holders to go through and adjust the panel and dock in place,
                // and re-layout how they are configured.
                mTopToolStripPanelInfo.BeginLayout();
                mLeftToolStripPanelInfo.BeginLayout();
                mBottomToolStripPanelInfo.BeginLayout();
                mRightToolStripPanelInfo.BeginLayout();

                // Each panel layout arranges its own toolstrips while the container's layout is
                // held.
                mTopToolStripPanelInfo.PerformLayout();
                mLeftToolStripPanelInfo.PerformLayout();
                mBottomToolStripPanelInfo.PerformLayout();
                mRightToolStripPanelInfo.PerformLayout();

                // Send the layout logic to all the panels
                mToolStripContainer.ContentPanel.ResumeLayout(performLayout: false);
                mToolStripContainer.TopToolStripPanel.ResumeLayout(performLayout: false); // This not only resumes the layout logic, it performs the layout on the panel, but must be triggered with performLayout set to false.
                mToolStripContainer.TopToolStripPanel.PerformLayout(); //Perform the layout explicitly, which correctly lays out the toolstrip panel, without crashing the Container
                // The left, bottom and right panels follow the same resume-then-perform order as
                // the top panel.
                mToolStripContainer.LeftToolStripPanel.ResumeLayout(performLayout: false);
                mToolStripContainer.LeftToolStripPanel.PerformLayout();
                mToolStripContainer.BottomToolStripPanel.ResumeLayout(performLayout: false);
                mToolStripContainer.BottomToolStripPanel.PerformLayout();
                mToolStripContainer.RightToolStripPanel.ResumeLayout(performLayout: false);
                mToolStripContainer.RightToolStripPanel.PerformLayout();
            }
            // The container is resumed without layout and then laid out once explicitly, after
            // every panel is arranged.
            mToolStripContainer.ResumeLayout(performLayout: false);
            mToolStripContainer.PerformLayout();
            {
                // Clear the flags now that we're done performing the layout
                mTopToolStripPanelInfo.EndLayout();
                mLeftToolStripPanelInfo.EndLayout();
                mBottomToolStripPanelInfo.EndLayout();
                mRightToolStripPanelInfo.EndLayout();
            }
        }

        /// <summary>
        /// Ensure the layout happens after the toolstrip visibility has changed. This one might be optional.
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">What event occured</param>
        private void HandleToolStripVisibleChanged(Object? sender, EventArgs e)
        {
            // A visibility change while suspended does nothing, because PerformLayout returns
            // early.
            PerformLayout();
        }

        /// <summary>
        /// Get the toolstrip panel layout associated for a given location
        /// </summary>
        /// <param name="location">location of the toolstrip panel to retrieve</param>
        /// <returns>Specific ToolStripPanelLayout from location, or null if an unknown location parameter</returns>
        private ToolStripPanelLayout GetToolStripPanelLayoutInfo(ToolStripPanelLocation location)
        {
            switch (location)
            {
                case ToolStripPanelLocation.Top:
                    return mTopToolStripPanelInfo;
                case ToolStripPanelLocation.Left:
                    return mLeftToolStripPanelInfo;
                case ToolStripPanelLocation.Bottom:
                    return mBottomToolStripPanelInfo;
                case ToolStripPanelLocation.Right:
                    return mRightToolStripPanelInfo;
                default:
                    return null;
            }
        }

        private ToolStripContainer mToolStripContainer;
        /// <summary>
        /// Depth of nested SuspendLayout calls; PerformLayout runs only when it is zero.
        /// </summary>
        private volatile System.Int32 mSuspendLayoutCount = 0;

        private ToolStripPanelLayout mTopToolStripPanelInfo;
        private ToolStripPanelLayout mLeftToolStripPanelInfo;
        private ToolStripPanelLayout mBottomToolStripPanelInfo;
        private ToolStripPanelLayout mRightToolStripPanelInfo;
    }
}

using System;
using System.Windows.Forms;

namespace MaxCustomControls
{
	/// <summary>
	/// A simple wrapper around ToolStripContainer that effectively speeds it up by
	/// limiting the number of actual updates on layout processing that occurs.
	/// </summary>
	internal class ToolStripContainerLayout
	{
		/// <summary>
		/// Creates the ToolStripLayout.
		/// </summary>
		/// <param name="aToolStripContainer">The ToolStripContainer to wrap.</param>
		public ToolStripContainerLayout( ToolStripContainer aToolStripContainer )
		{
			mToolStripContainer = aToolStripContainer;
			mTopToolStripPanelInfo = new ToolStripPanelLayout( mToolStripContainer.TopToolStripPanel );
			mTopToolStripPanelInfo.ToolStripVisibleChanged += new EventHandler( this.HandleToolStripVisibleChanged );
			mLeftToolStripPanelInfo = new ToolStripPanelLayout( mToolStripContainer.LeftToolStripPanel );
			mLeftToolStripPanelInfo.ToolStripVisibleChanged += new EventHandler( this.HandleToolStripVisibleChanged );
			mBottomToolStripPanelInfo = new ToolStripPanelLayout( mToolStripContainer.BottomToolStripPanel );
			mBottomToolStripPanelInfo.ToolStripVisibleChanged += new EventHandler( this.HandleToolStripVisibleChanged );
			mRightToolStripPanelInfo = new ToolStripPanelLayout( mToolStripContainer.RightToolStripPanel );
			mRightToolStripPanelInfo.ToolStripVisibleChanged += new EventHandler( this.HandleToolStripVisibleChanged );
		}

		/// <summary>
		/// Clears stored rows on each panel.
		/// </summary>
		public void Clear()
		{
			mTopToolStripPanelInfo.Clear();
			mLeftToolStripPanelInfo.Clear();
			mBottomToolStripPanelInfo.Clear();
			mRightToolStripPanelInfo.Clear();
		}

		/// <summary>
		/// Adds a tool strip at the indicated location and at the
		/// indicated row.
		/// </summary>
		/// <param name="location">The tool strip panel location.</param>
		/// <param name="row">The row for the tool strip.</param>
		/// <param name="toolStrip">The tool strip to add.</param>
		public void AddToolStrip( ToolStripPanelLocation location, int row , ToolStrip toolStrip)
		{
			ToolStripPanelLayout toolStripPanelInfo = GetToolStripPanelLayoutInfo( location );
			if( toolStripPanelInfo != null )
			{
				toolStripPanelInfo.AddToolStripAtRow( row, toolStrip );
			}
		}

		/// <summary>
		/// Suspends layout processing. It supports nesting calls - you just need
		/// to make sure you call resume as many times as you call suspend.
		/// </summary>
		public void SuspendLayout()
		{
			// A nesting counter. Each call needs a matching ResumeLayout before PerformLayout does
			// any work.
			mSuspendLayoutCount++;
		}

		/// <summary>
		/// Resumes layout processing - and allows PerformLayout to actually do work.
		/// </summary>
		public void ResumeLayout()
		{
			// Extra resumes are ignored, so the count never goes below zero.
			if( mSuspendLayoutCount > 0 )
			{
				// Resuming does not lay anything out; the caller must call PerformLayout
				// afterwards.
				mSuspendLayoutCount--;
			}
		}

		/// <summary>
		/// Performs whatever adjustment has not been done.
		/// </summary>
		public void PerformLayout()
		{
			// While suspended, the request is dropped, not queued. The caller must call
			// PerformLayout again once fully resumed.
			if (mSuspendLayoutCount > 0)
			{
				return;
			}

			// temporarily suspend layout and batch process events
			// along the way
			mToolStripContainer.ContentPanel.SuspendLayout();
			mToolStripContainer.TopToolStripPanel.SuspendLayout();
			mToolStripContainer.SuspendLayout();

			#region Suspend Layout on Panels with defaults
			
			// Every panel wrapper begins its layout before any of them performs it. Each is ended
			// only after the container has finished.
			mTopToolStripPanelInfo.BeginLayout();

			mLeftToolStripPanelInfo.BeginLayout();

			mBottomToolStripPanelInfo.BeginLayout();

			mRightToolStripPanelInfo.BeginLayout();
			
			#endregion Suspend Layout on Panels with defaults

			#region PerformLayout on Panels with defaults then allow layout processing

			mTopToolStripPanelInfo.PerformLayout();
			mLeftToolStripPanelInfo.PerformLayout();
			mBottomToolStripPanelInfo.PerformLayout();
			mRightToolStripPanelInfo.PerformLayout();

			// ResumeLayout(false) followed by an explicit PerformLayout makes each panel lay out
			// once, in order from top to right.
			mToolStripContainer.ContentPanel.ResumeLayout( false );

			mToolStripContainer.TopToolStripPanel.ResumeLayout( false );
			mToolStripContainer.TopToolStripPanel.PerformLayout();

			mToolStripContainer.LeftToolStripPanel.ResumeLayout( false );
			mToolStripContainer.LeftToolStripPanel.PerformLayout();

			mToolStripContainer.BottomToolStripPanel.ResumeLayout( false );
			mToolStripContainer.BottomToolStripPanel.PerformLayout();

			mToolStripContainer.RightToolStripPanel.ResumeLayout( false );
			mToolStripContainer.RightToolStripPanel.PerformLayout();

			
			// The container itself lays out last, after all of its panels are settled.
			mToolStripContainer.ResumeLayout( false );
			mToolStripContainer.PerformLayout();

			#endregion PerformLayout on Panels with defaults then allow layout processing

			#region Resume Layout and End Layout on Panels
			
			mTopToolStripPanelInfo.EndLayout();

			mLeftToolStripPanelInfo.EndLayout();

			mBottomToolStripPanelInfo.EndLayout();

			mRightToolStripPanelInfo.EndLayout();

			#endregion Resume Layout and End Layout on Panels
		}

		/// <summary>
		/// Re-perform layout in response to visibility changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HandleToolStripVisibleChanged( object sender, EventArgs e )
		{
			// Any tool strip visibility change relays out the container, unless layout is
			// suspended.
			PerformLayout();
		}

		private ToolStripPanelLayout GetToolStripPanelLayoutInfo( ToolStripPanelLocation location )
		{
			switch( location )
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
					// An unrecognised location yields null, which makes AddToolStrip a no-op.
					return null;
			}
		}

		private ToolStripContainer		mToolStripContainer;
		private volatile int			mSuspendLayoutCount;

		private ToolStripPanelLayout	mTopToolStripPanelInfo;
		private ToolStripPanelLayout	mLeftToolStripPanelInfo;
		private ToolStripPanelLayout	mBottomToolStripPanelInfo;
		private ToolStripPanelLayout	mRightToolStripPanelInfo;
	}
}

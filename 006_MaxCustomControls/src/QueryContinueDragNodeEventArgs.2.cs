using System;
using System.Windows.Forms;
using System.Drawing;
using ExplorerFramework;

namespace MaxCustomControls
{
	/// <summary>
	/// Custom event argument of QueryContinueDrag of the Scene Explorer Tree.
	/// </summary>
	public class QueryContinueDragNodeEventArgs : QueryContinueDragEventArgs
	{
		/// <summary>
		/// Constructor with provided data.
		/// </summary>
		/// <param name="currentPoint">Current position of the mouse.</param>
		/// <param name="sourceExplorer">Explorer of the source.</param>
		/// <param name="e">Standard arg information from drag and drop event.</param>
		public QueryContinueDragNodeEventArgs( Point currentPoint, Explorer sourceExplorer, QueryContinueDragEventArgs e ) : base( e.KeyState, e.EscapePressed, e.Action )
		{
			mCurrentPoint = currentPoint;
			mSourceExplorer = sourceExplorer;
			// Starts unhandled. A handler sets IsHandled to stop the manager checking the
			// selection data.
			mIsHandled = false;
		}

		/// <summary>
		/// Current position of the mouse.
		/// </summary>
		public Point CurrentPosition
		{
			get
			{
				return mCurrentPoint;
			}
		}

		/// <summary>
		/// Source explorer of event.
		/// </summary>
		public Explorer SourceExplorer
		{
			get
			{
				return mSourceExplorer;
			}
		}

		/// <summary>
		/// Whether your handler has taken care of the event. This lets the manager know
		/// that you don't want the manager check the data of the selection in this case.
		/// </summary>
		public bool IsHandled
		{
			get
			{
				return mIsHandled;
			}
			set
			{
				mIsHandled = value;
			}
		}

		private Point mCurrentPoint;
		private Explorer mSourceExplorer;
		private bool mIsHandled;
	}
}

using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace MaxCustomControls
{
    internal static class AsyncUtils
    {
        public static void DelayCall(int msec, Action fn)
		{
			// Captured on the calling thread, because inside the task CurrentDispatcher would
			// return a pool thread's dispatcher.
			Dispatcher d = Dispatcher.CurrentDispatcher;
			new Task(delegate()
			{
				/* 
				 * Sleep and then dispatch to main thread.
				 */
				Thread.Sleep(msec);
				// Queued asynchronously, so the task never waits for fn to run.
				d.BeginInvoke(fn);
			}).Start();
		}
    }
}

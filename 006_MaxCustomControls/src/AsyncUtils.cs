/*
 * Runs fn on the calling thread's Dispatcher after at least msec milliseconds; a background task
 * does the waiting, so the caller returns at once.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace MaxCustomControls
{
    internal static class AsyncUtils
    {
        public static void DelayCall(int msec, Action fn)
        {
            var currentDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            new System.Threading.Tasks.Task(() =>
            {
                System.Threading.Thread.Sleep(msec);

                currentDispatcher.BeginInvoke(fn);
            }).Start();
        }
    }
}

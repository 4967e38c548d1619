/*
 * Starts async work without awaiting it: callers get no task and never observe exceptions from fn;
 * the second asks for a long-running thread.
 */
using System;
using System.Threading.Tasks;

namespace Apply.Base.Helpers
{
    public static class TaskHelper
    {
        public static void RunInBackground(Func<Task> fn)
        {
            Task.Run(fn).ConfigureAwait(false);
        }

        public static void RuninBackgroundLong(Func<Task> fn)
        {
            Task.Factory.StartNew(fn, TaskCreationOptions.LongRunning).ConfigureAwait(false);
        }
    }
}

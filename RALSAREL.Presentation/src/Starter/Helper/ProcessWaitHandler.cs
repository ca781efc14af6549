/*
 * Blocks the calling thread in 100 ms sleeps until the total time registered through
 * AddProcessWaiting has passed, capped at 10 seconds.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace RALSAREL.Presentation.Starter.Helper
{
    public static class ProcessWaitHandler
    {
        private static readonly TimeSpan MaxWaitTime = TimeSpan.FromSeconds(10);
        private static TimeSpan _currentWaitTime = TimeSpan.Zero;

        public static void WaitRunningOperations()
        {
            var stopWatch = new Stopwatch();
            stopWatch.Start();

            while (stopWatch.Elapsed < MaxWaitTime && stopWatch.Elapsed < _currentWaitTime)
            {
                Thread.Sleep(100);
            }

            stopWatch.Reset();
        }

        public static void AddProcessWaiting(TimeSpan time)
        {
            // The total only grows: after 3 s is added twice, every later wait lasts about 6 s.
            _currentWaitTime += time;
        }
    }
}

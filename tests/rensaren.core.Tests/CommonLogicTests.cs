/*
 * Checks that WaitWithDoEvents keeps the current thread's dispatcher queue running and lasts at
 * least the time asked.
 */
using System;
using System.Diagnostics;
using System.Windows.Threading;
using Xunit;

namespace rensaren.core.Tests
{
    public class CommonLogicTests
    {
        [Fact]
        public void WaitWithDoEventsRunsQueuedWorkForTheTimeAsked()
        {
            bool queuedWorkRan = false;
            // Queued before the wait starts, so it can run only if the pushed frame processes the
            // queue.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => queuedWorkRan = true));
            Stopwatch stopwatch = Stopwatch.StartNew();

            CommonLogic.WaitWithDoEvents(200);

            Assert.True(queuedWorkRan);
            // A few milliseconds of timer slack are allowed.
            Assert.True(stopwatch.ElapsedMilliseconds >= 195, stopwatch.ElapsedMilliseconds.ToString());
        }
    }
}

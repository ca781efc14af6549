/*
 * Configures RalsarelLogger into a temporary folder and logs 1500 events. The test then checks
 * that the root's memory appender holds between 1 and 1000 of them, the newest among them.
 */
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using RALSAREL.Common.Objects.Logs;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace RALSAREL.Tests.Helpers
{
    /// <summary>Tests that set up log4net's one repository run one at a time.</summary>
    [Collection("log4net")]
    public class RalsarelLoggerTests
    {
        [Fact]
        public void TheEventsOfALongRunAreNotAllHeldInMemory()
        {
            // The root's level and the Configured flag are saved so that the finally block can
            // restore log4net's shared repository for other tests.
            var hierarchy = (Hierarchy)LogManager.GetRepository();
            var level = hierarchy.Root.Level;
            var configured = hierarchy.Configured;
            var folder = Path.Combine(Path.GetTempPath(), "ralsarel-log-" + Guid.NewGuid().ToString("N"));
            try
            {
                RalsarelLogger.Configure(Path.Combine(folder, "app"));
                var logger = RalsarelLogger.GetLogger("RalsarelLoggerTests");
                for (int i = 1; i <= 1500; i++) logger.Info("kayit " + i);

                var events = hierarchy.Root.Appenders.OfType<MemoryAppender>().Single().GetEvents();
                // Holding all 1500 events would fail this range; at least one must be kept.
                Assert.InRange(events.Length, 1, 1000);
                Assert.Contains(events, e => e.RenderedMessage == "kayit 1500");
            }
            finally
            {
                hierarchy.Root.RemoveAllAppenders();
                hierarchy.Root.Level = level;
                hierarchy.Configured = configured;
                // Deletes the temporary log folder and everything written into it.
                Directory.Delete(folder, true);
            }
        }
    }
}

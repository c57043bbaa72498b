/*
 * The Log extension on an Action<LogEntry> builds an entry stamped with the current time, type and
 * message, and passes it to the callback. ToString joins the millisecond timestamp, type and
 * message with bars.
 */
using System;
using ObleNo.DTO.Common;
using Xunit;

namespace ObleNo.Tests
{
    /// <summary>
    /// Job 3: log entries are stamped, formatted and handed to an optional callback.
    /// </summary>
    public class LogEntryTests
    {
        [Fact]
        public void LogHandsAStampedEntryToTheCallback()
        {
            LogEntry received = null;
            Action<LogEntry> log = entry => received = entry;
            var before = DateTime.Now;

            log.Log(LogEntry.LogType.Warning, "disk low");

            Assert.InRange(received.Timestamp, before, DateTime.Now);
            Assert.Equal(LogEntry.LogType.Warning, received.Type);
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}\|Warning\|disk low$", received.ToString());
        }

        [Fact]
        public void LogDoesNothingWithoutACallback()
        {
            Action<LogEntry> log = null;

            // Calling the extension on a null delegate must simply return, since any exception
            // fails the test.
            log.Log(LogEntry.LogType.Error, "lost");
        }
    }
}

/*
 * A TestResult prints group, operation and duration joined by " - ", followed by its sub-results.
 * Each nested line starts with " - ", and the grandchild under read follows it directly with the
 * same single prefix.
 */
using System;
using ObleNo.DTO.Benchmark;
using Xunit;

namespace ObleNo.Tests
{
    /// <summary>
    /// Job 8: a benchmark result prints its tree of sub-results.
    /// </summary>
    public class TestResultTests
    {
        [Fact]
        public void NestedResultsPrintUnderTheirParent()
        {
            var child = new TestResult { GroupName = "db", OperationName = "read", Duration = TimeSpan.FromSeconds(2) };
            child.TestResults.Add(new TestResult { GroupName = "db", OperationName = "index", Duration = TimeSpan.FromMilliseconds(500) });
            var root = new TestResult { GroupName = "db", OperationName = "all", Duration = TimeSpan.FromSeconds(3) };
            root.TestResults.Add(child);
            root.TestResults.Add(new TestResult { GroupName = "db", OperationName = "write", Duration = TimeSpan.FromSeconds(1) });

            // Durations print as 0:00:03 for whole seconds and 0:00:00.5 for half a second, and
            // the lines are joined by "\n".
            Assert.Equal(
                "db - all - 0:00:03\n - db - read - 0:00:02\n - db - index - 0:00:00.5\n - db - write - 0:00:01",
                root.ToString());
        }
    }
}

/*
 * Serializable result of one benchmark test, with its own OperationResult and a list of nested
 * child results.
 */
using ObleNo.DTO.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ObleNo.DTO.Benchmark
{
    [DataContract(Namespace = "TestResult")]
    [Serializable]
    public class TestResult
    {
        [DataMember]
        public TimeSpan Duration { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public string OperationName { get; set; }

        [DataMember]
        public TestDescription SubTestDescription { get; set; }

        public override string ToString()
        {
            // For example, GroupName "IO", OperationName "Write" and 1.5 seconds give "IO - Write
            // - 0:00:01.5". Each child then appends "\n - " plus its own ToString, recursively,
            // without any extra indentation for deeper levels.
            var text = $"{GroupName} - {OperationName} - {Duration:g}";
            if (TestResults.Any())
            {
                TestResults.ForEach(x => text += $"\n - {x}");
            }

            return text;
        }

        [DataMember]
        public OperationResult OperationResult { get; set; } = new OperationResult();

        [DataMember]
        public List<TestResult> TestResults { get; set; } = new List<TestResult>();
    }
}

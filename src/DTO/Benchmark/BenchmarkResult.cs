/*
 * Serializable container for one benchmark run, holding an overall OperationResult and a list of
 * test results. Both are created non-null at construction, and the result starts as successful.
 */
using ObleNo.DTO.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObleNo.DTO.Benchmark
{
    [DataContract(Namespace = "BenchmarkResult")]
    [Serializable]
    public class BenchmarkResult
    {
        [DataMember]
        public OperationResult OperationResult { get; set; } = new OperationResult();

        [DataMember]
        public List<TestResult> TestResult { get; set; } = new List<TestResult>();
    }
}

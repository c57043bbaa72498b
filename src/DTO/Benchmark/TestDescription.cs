/*
 * Serializable description of a benchmark test in which every property is a data member.
 */
using System;
using System.Runtime.Serialization;

namespace ObleNo.DTO.Benchmark
{
    [DataContract(Namespace = "TestDescription")]
    [Serializable]
    public class TestDescription
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int? Enum { get; set; }

        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Order { get; set; }

        [DataMember]
        public string ShortName { get; set; }

        /// <summary>
        /// Sets only Name, Enum and ID, so Description and ShortName stay null and Order stays 0.
        /// </summary>
        public TestDescription(string name, int enumInt, Guid id)
        {
            Name = name;
            Enum = enumInt;
            ID = id;
        }

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        public TestDescription()
        {
        }
    }
}

using System;
using System.Runtime.Serialization;

namespace ObleNo.DTO.DynamicQuery
{
    /// <summary>
    /// A DTO that describes information that is obtained from a query.
    /// </summary>
    [Serializable]
    public class QueryInfo
    {
        /// <summary>
        /// Stays null until pagination runs. It then holds the row count before Skip and Take.
        /// </summary>
        [DataMember]
        public int? RecordsTotal { get; set; }

        public QueryInfo() { }

        public QueryInfo(int? recordsTotal)
        {
            RecordsTotal = recordsTotal;
        }
    }
}

/*
 * Bundles filters, sorts, paging and search for one query.
 * DynamicDataCollection.ApplyQuerySettings reads Where, Sorts, Skip and Take, and a null member
 * skips its step; Search is not read there.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace ObleNo.DTO.DynamicQuery
{
    [DataContract]
    [Serializable]
    public class QuerySettings
    {
        [CanBeNull]
        [DataMember]
        public List<QuerySearch> Search { get; set; }

        [CanBeNull]
        [DataMember]
        public int? Skip { get; set; }

        [CanBeNull]
        [DataMember]
        public List<QuerySort> Sorts { get; set; }

        [CanBeNull]
        [DataMember]
        public int? Take { get; set; }

        [CanBeNull]
        [DataMember]
        public List<QueryWhere> Where { get; set; }
    }
}

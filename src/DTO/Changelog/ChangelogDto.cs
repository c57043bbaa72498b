/*
 * Serializable changelog container holding a list of entries, an optional creation time and a
 * version string. The entry list has no initializer, so it stays null until assigned.
 */
using ObleNo.DTO.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObleNo.DTO.Changelog
{
    [DataContract(Namespace = "ChangelogDto")]
    [Serializable]
    public class ChangelogDto
    {
        [DataMember]
        public List<ChangelogEntryDto> ChangelogEntries { get; set; }

        [DataMember]
        public DateTime? Created { get; set; }

        [DataMember]
        public string CreatedWithVersion { get; set; }
    }
}

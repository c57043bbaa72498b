/*
 * Serializable link from a changelog entry to a document, holding the document name, its URL and
 * the element title as strings.
 */
using System;
using System.Runtime.Serialization;

namespace ObleNo.DTO.Changelog
{
    [DataContract(Namespace = "ChangelogLinkedElement")]
    [Serializable]
    public class ChangelogLinkedElementDto
    {
        [DataMember]
        public string LinkedDocumentName { get; set; }

        [DataMember]
        public string LinkedDocumentUrl { get; set; }

        [DataMember]
        public string LinkedElementTitle { get; set; }

    }
}

using System.Runtime.Serialization;

namespace ObleNo.Enums
{
    /// <summary>
    /// State of a translated term.
    /// </summary>
    [DataContract]
    public enum TranslatedTermStatus
    {
        /// <summary>
        /// Noch kein Status zugewiesen.
        /// </summary>
        [EnumMember]
        None = 0,
        /// <summary>
        /// Set when the term was imported from the translator.
        /// </summary>
        [EnumMember]
        ImportedFromTranslator = 10
    }
}

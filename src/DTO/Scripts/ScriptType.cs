/*
 * Data-contract enum of script kinds. Unknown is 0, so it is also the value of an unset
 * ScriptType.
 */
using System.Runtime.Serialization;

namespace ObleNo.DTO.Scripts
{
    [DataContract]
    public enum ScriptType
    {
        /// <summary>
        /// Scriptart unbekannt.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Configurator = 1,
        [EnumMember]
        Element = 2,
        [EnumMember]
        ProgramEvent = 3,
        [EnumMember]
        UserScript = 4,
        [EnumMember]
        Snippet = 5
    }
}

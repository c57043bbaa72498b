using System.Runtime.Serialization;

namespace ObleNo.DTO.Scripts
{
    /// <summary>
    /// Lock state of a custom script.
    /// </summary>
    [DataContract]
    public enum CustomScriptLockedStatus
    {
        /// <summary>
        /// Das Script ist nicht gesperrt.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Das Script ist im "Edit" Status nicht änderbar.
        /// Nur die Funktion "Edit Unlock" löst die Sperre wieder auf.
        /// </summary>
        [EnumMember]
        Locked = 1
    }
}

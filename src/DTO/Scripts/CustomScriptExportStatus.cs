using System.Runtime.Serialization;

namespace ObleNo.DTO.Scripts
{
    /// <summary>
    /// Export state of a custom script.
    /// </summary>
    [DataContract]
    public enum CustomScriptExportStatus
    {
        /// <summary>
        /// Script wurde noch nicht exportiert.
        /// </summary>
        [EnumMember]
        None = 0,
        /// <summary>
        /// Set when the script was exported to a user.
        /// </summary>
        [EnumMember]
        ExportedToUser = 1,
        [EnumMember]
        ExportedToEas = 2
    }
}

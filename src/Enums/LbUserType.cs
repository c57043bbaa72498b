using System.Runtime.Serialization;

namespace ObleNo.Enums
{
    /// <summary>
    /// Sicherheitsrelevantes Feature.
    /// </summary>
    [DataContract]
    public enum LbUserType
    {
        /// <summary>
        /// Standardanwender
        /// </summary>
        [EnumMember]
        Standard = 10,

        /// <summary>
        /// Anwender mit Read-Only-Berechtigungen
        /// </summary>
        [EnumMember]
        ReadOnly = 20
    }
}

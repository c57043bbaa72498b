/*
 * Data-contract enum of failure reasons whose values are spaced by ten; no member has the value 0.
 */
using System.Runtime.Serialization;

namespace ObleNo.DTO.Common
{
    [DataContract]
    public enum OperationFailReason
    {

        /// <summary>
        /// Generischer Verbindungsfehler.
        /// </summary>
        [EnumMember]
        Failed = 10,
        [EnumMember]
        AuthenticationFailed = 20,
        [EnumMember]
        ConnectionFail = 30,
        [EnumMember]
        MessageLengthLimitExceeded = 40
    }
}

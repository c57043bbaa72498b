/*
 * Data-contract enum of release build kinds: release, release candidate or debug.
 */
using System.Runtime.Serialization;

namespace ObleNo.Enums
{
    [DataContract]
    public enum ReleaseType
    {
        [EnumMember]
        Release = 10,
        [EnumMember]
        ReleaseCandidate = 20,
        [EnumMember]
        Debug = 30
    }
}

/*
 * Data-contract enum of release target architectures, valued 10, 20 and 30.
 */
using System.Runtime.Serialization;

namespace ObleNo.Enums
{
    [DataContract]
    public enum ReleaseArch
    {
        [EnumMember]
        X86 = 10,
        [EnumMember]
        X64 = 20,
        [EnumMember]
        AnyCpu = 30 
    }
}

/*
 * Data-contract enum of configuration change kinds, valued 10 to 40 in steps of ten.
 */
using System.Runtime.Serialization;

namespace ObleNo.Enums
{
    [DataContract]
    public enum ConfigUpdateMode
    {
        [EnumMember]
        Add = 10,
        [EnumMember]
        Update = 20,
        [EnumMember]
        Remove = 30,
        [EnumMember]
        Edited = 40
    }
}

/*
 * Data-contract enum with a single requestable resource, valued 10.
 */
using System.Runtime.Serialization;

namespace ObleNo.DTO.LB
{
    [DataContract]
    public enum RequestRessource
    {
        [EnumMember]
        UserManual = 10
    }
}

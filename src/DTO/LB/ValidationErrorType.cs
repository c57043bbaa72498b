/*
 * Data-contract enum of validation error kinds spaced by ten, with Generic set apart at 99.
 */
using System.Runtime.Serialization;

namespace ObleNo.DTO.LB
{
    [DataContract]
    public enum ValidationErrorType
    {
        [EnumMember]
        Column = 10,

        [EnumMember]
        ForeignKey = 20,

        [EnumMember]
        PrimaryKey = 30,

        [EnumMember]
        UniqueIndex = 40,
        
        [EnumMember]
        Generic = 99
    }
}

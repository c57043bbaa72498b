/*
 * Data-contract outcome of a login table integrity check; NotChecked is 0 and therefore the
 * default, and Ok is 10.
 */
using System.Runtime.Serialization;

namespace ObleNo.Enums
{
    [DataContract]
    public enum LoginTableIntegrityCheckResult
    {
        [EnumMember]
        NotChecked = 0,
        [EnumMember]
        Ok = 10,
        [EnumMember]
        MoreEntriesFoundInDatabase = 20,
        [EnumMember]
        UserChecksumFailed = 30,
        [EnumMember]
        ChecksumChainFailed = 40,
    }
}

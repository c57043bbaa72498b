/*
 * Data-contract enum selecting login or database usage analysis.
 */
using System.Runtime.Serialization;

namespace ObleNo.Enums
{
    [DataContract]
    public enum LbUsageAnlysisType
    {
        [EnumMember]
        LoginAnalysis = 10,
        [EnumMember]
        DatabaseAnalysis = 20
    }
}

using System.Runtime.Serialization;

namespace ObleNo.Enums
{
    /// <summary>
    /// How a login is classified in session analysis.
    /// </summary>
    [DataContract]
    public enum LoginAnalysisType
    {
        /// <summary>
        /// Außerhalb der Login-Session-Analyse ist ein Login gelaufen 
        /// </summary>
        [EnumMember]
        Login = 10,

        /// <summary>
        /// Die Session ist zum Analysezeitpunkt noch offen.
        /// </summary>
        [EnumMember]
        StillOpen = 20,
    }
}

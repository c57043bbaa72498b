using System;
using System.Runtime.Serialization;

namespace ObleNo.DTO.Releaser
{
    /// <summary>
    /// How a new release version number is derived. The higher values stand for more significant
    /// parts of the version.
    /// </summary>
    [DataContract]
    public enum NewVersionCreationMode
    {
        /// <summary>
        /// Es muss eine neue Version angegeben werden.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Makes a new version by changing the revision part.
        /// </summary>
        [EnumMember]
        Revision = 1,
        [EnumMember]
        Build = 2,
        [EnumMember]
        Minor = 3,
        [EnumMember]
        Major = 4
    }
}

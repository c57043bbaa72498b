/*
 * Serializable enum of assembly locations. Members take the implicit values 0 to 5 by position, so
 * inserting or reordering members changes their numbers.
 */
using System;
using System.Runtime.Serialization;

namespace ObleNo.DTO.LB
{
    [Serializable]
    public enum AssemblyLocation
    {
        [DataMember]
        LocalFolder,

        [DataMember]
        GlobalAssemblyCache,

        [DataMember]
        MicrosoftNETCoreApp,

        [DataMember]
        MicrosoftWindowsDesktopApp,

        [DataMember]
        MicrosoftAspNetCoreAll,

        [DataMember]
        MicrosoftAspNetCoreApp,
    }
}

using System.Runtime.Serialization;

namespace ObleNo.DTO.Scripts
{
    /// <summary>
    /// Lifecycle state of a custom script. The stored values must stay the same so that existing
    /// rows still read correctly.
    /// </summary>
    [DataContract]
    public enum CustomScriptStatus
    {
        /// <summary>
        /// Wird nur validiert wegen Kompatiblität.
        /// In der neuen Version wird dieser Status nicht mehr verwendet.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Das Script ist aktiv und schreib- und änderbar.
        /// </summary>
        /// <remarks>Es kann im räftigen Editor ein StatusEditing Script und ein StatusReleased Script parallel in der Datenbank existieren.
        /// Das Editing Script ist im Designer zu finden und mit dem Released-Script ist die Live-Ausführung des Scripts möglich.
        /// </remarks>
        [EnumMember]
        Editing = 1,

        /// <summary>
        /// Das Script ist fest geworden und kann jetzt nur noch ausgeführt werden.
        /// </summary>
        [EnumMember]
        Release = 2,

        /// <summary>
        /// Wenn ein Released-Script und ein Editing-Script vorhanden sind, dann kann das Released-Script als History-gespeichert werden.
        /// </summary>
        [EnumMember]
        History = 3

    }
}

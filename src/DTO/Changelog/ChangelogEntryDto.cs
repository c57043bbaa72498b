using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ObleNo.DTO.Changelog
{
    /// <summary>
    /// Ein Changelog-Eintrag beschreibt eine geänderte Funktionalität einer Komponente in einer bestimmten
    /// Version der EAS-Software.
    /// </summary>
    [DataContract(Namespace = "ChangelogEntryDto")]
    [Serializable]
    public class ChangelogEntryDto
    {
        [DataMember]
        public Guid ChangelogEntryID { get; set; }
        /// <summary>
        /// Komponente, die geändert wurde.
        /// </summary>
        [DataMember]
        public string Component { get; set; }
        /// <summary>
        /// Detaillierte Beschreibung des Changelog-Eintrags.
        /// </summary>
        [DataMember]
        public string Details { get; set; }

        [DataMember]
        public List<ChangelogLinkedElementDto> LinkedElements { get; set; }

        /// <summary>
        /// Extern zugewiesene Nummer, die nicht im UKS vergeben wird
        /// </summary>
        [DataMember]
        public int Number { get; set; }

        /// <summary>
        /// Schweregrad der Änderung. 
        /// </summary>
        [DataMember]
        public ChangelogSeverity? Severity { get; set; }

        /// <summary>
        /// Zeitpunkt, an der der Changelog-Eintrag gemacht wurde.
        /// </summary>
        [DataMember]
        public DateTime Time { get; set; }

        /// <summary>
        /// Zusammenfassung des Changelog-Eintrags.
        /// </summary>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// Typ des Changelog-Eintrags.
        /// </summary>
        [DataMember]
        public ChangelogType Type { get; set; }

        /// <summary>
        /// Version der Kompoente, in der die Änderung vorgenommen wurde.
        /// </summary>
        [DataMember]
        public string Version { get; set; }
    }

    /// <summary>
    /// Dieser Enum beschreibt die Typen eines Changelog-Eintrag.
    /// </summary>
    [DataContract]
    public enum ChangelogType
    {
        /// <summary>
        /// Eine neue Funktionalität wurde der Komponente hinzugefügt.
        /// </summary>
        [EnumMember]
        Addition = 0,
        /// <summary>
        /// Die Änderung macht die Komponente performanter oder leistungsfähiger.
        /// </summary>
        [EnumMember]
        Optimization = 10,
        /// <summary>
        /// Die Komponente erfordert Änderungen am Benutzerinterface, Datenbankeinstellungen, Konfigurationen
        /// und / oder Lizenzoptionen. 
        /// </summary>
        [EnumMember]
        Change = 20,
        /// <summary>
        /// Die Komponente erfordert keine Änderungen, aber es wird ein Fehler behoben.
        /// </summary>
        [EnumMember]
        ErrorFix = 30
    }

    /// <summary>
    /// Dieser Enum beschreibt den Wichtigkeitsgrad eines Changelog-Eintrag.
    /// </summary>
    [DataContract]
    public enum ChangelogSeverity
    {
        /// <summary>
        /// Die Änderung ist eine größere Änderung der Komponente im Bezug zum Vorgänger.
        /// Diese Änderung hat Auswirkung auf viele andere Schnittstellen und Bereiche und
        /// auf Grund der gemachten Änderungen sollen diese unterschiedlichen Bereiche auf 
        /// Inkonsistenzen überprüft werden. Es wird dringend empfohlen, geänderte oder als
        /// Major gekennzeichnete Komponenten vollständig zu updaten, da noch weitere Definitionsanpassungen
        /// folgen könnten oder sind.
        /// </summary>
        [EnumMember]
        Major = 10,
        /// <summary>
        /// Die Änderung ist ohne Auswirkung auf andere Bereiche und Komponenten, aber muss in der Komponente
        /// auf Fehler überprüft werden.
        /// </summary>
        [EnumMember]
        Minor = 20,
        /// <summary>
        /// Die Änderung ist rein intern, hat keine Auswirkung auf andere Komponenten und taucht auch nicht im
        /// Changelog der Anwender-Dokumentation auf.
        /// </summary>
        [EnumMember]
        Internal = 30
    }
}

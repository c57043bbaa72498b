using System.Runtime.Serialization;

namespace ObleNo.Enums
{
    /// <summary>
    /// How the database is set up during installation. The stored numbers run from 0 to 4.
    /// </summary>
    [DataContract]
    public enum InstallationMode
    {
        /// <summary>
        /// Es wird eine bestehende Datenbank verwendet.
        /// </summary>
        [EnumMember]
        ExistingDatabase = 0,

        /// <summary>
        /// Es wird eine Datenbank auf einem bestehenden SQL-Server installiert.
        /// </summary>
        [EnumMember]
        InstallDatabaseExistingServer = 1,

        /// <summary>
        /// Es wird auf Client ein SQL-Server und eine Datenbank installiert.
        /// </summary>
        [EnumMember]
        InstallDatabaseAndServer = 2,

        /// <summary>
        /// Die Datenbank wird nicht konfiguriert.
        /// Anwendung: Es handelt sich um einen Rechner auf dem keine Datenbankdaten verarbeitet werden, nur das Programm läuft.
        /// </summary>
        [EnumMember]
        NoDatabaseConfiguration = 3,

        /// <summary>
        /// Modus mit einer lokalen Datenbankdatei.
        /// </summary>
        [EnumMember]
        InstallTravelMode = 4
    }
}

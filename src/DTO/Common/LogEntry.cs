/*
 * A timestamped log message with a severity level, which formats itself as one pipe-separated line
 * of text.
 */
using System;
using System.Runtime.Serialization;
using ObleNo.Interface;

namespace ObleNo.DTO.Common
{
    /// <summary>
    /// A DTO that represents log entries that will show on the receiving log.
    /// </summary>
    [DataContract(Namespace = "LogEntry")]
    [Serializable]
    public class LogEntry : IDto
    {
        /// <summary>
        /// The values are spaced ten apart, and Success sits above Fatal, so ordering entries by
        /// numeric value puts Success highest.
        /// </summary>
        [DataContract]
        public enum LogType
        {
            [EnumMember]
            Debug = 0,

            [EnumMember]
            Info = 10,

            [EnumMember]
            Warning = 20,

            [EnumMember]
            Error = 30,

            [EnumMember]
            Fatal = 40,

            [EnumMember]
            Success = 50
        }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public DateTime Timestamp { get; set; }

        [DataMember]
        public LogType Type { get; set; }

        public override string ToString()
        {
            // Prints the time to milliseconds on a 24-hour clock and the level by its enum name,
            // so a line ends like "|Warning|disk low".
            return $"{Timestamp:yyyy-MM-dd HH:mm:ss.fff}|{Type}|{Message}";
        }

        public LogEntry() { }

        public LogEntry(LogType type, string message)
        {
            // Stamps local time from DateTime.Now, not UTC. The parameterless constructor leaves
            // Timestamp at DateTime.MinValue.
            Timestamp = DateTime.Now;
            Type = type;
            Message = message;
        }
    }
}

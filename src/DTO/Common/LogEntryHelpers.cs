/*
 * Extension that lets any Action<LogEntry> be called with a type and a message; a null action is
 * silently skipped.
 */
using System;

namespace ObleNo.DTO.Common
{
    public static class LogEntryHelpers
    {
        public static void Log(this Action<LogEntry> action, LogEntry.LogType type, string message)
        {
            action?.Invoke(new LogEntry(type, message));
        }
    }
}

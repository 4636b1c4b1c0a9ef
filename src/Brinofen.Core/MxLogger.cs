/*
 * Records error log entries by appending them to the shared data store's log list, locking that
 * list while adding. Each enum value is stored by name. When an exception is given, its ToString
 * text is appended to the message after a newline; otherwise the message is stored as is.
 */
using System;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Core
{
    public static class MxLogger
    {
        public enum LogCategory
        {
            Database
        }

        public enum EventId
        {
            DatabaseError
        }

        public enum ErrorCategory
        {
            Export
        }

        public static void LogError(LogCategory logCategory, EventId eventId, ErrorCategory errorCategory, string title, Exception exception, string message)
        {
            // The lock is taken on the list object itself, so it only keeps out other code that
            // locks the same list.
            lock (DataStore.Current.MxLogEntries)
            {
                // LogDate uses local time, not UTC.
                DataStore.Current.MxLogEntries.Add(new MxLogEntry
                {
                    LogCategory = logCategory.ToString(),
                    EventId = eventId.ToString(),
                    ErrorCategory = errorCategory.ToString(),
                    Title = title,
                    Message = exception == null ? message : message + Environment.NewLine + exception,
                    LogDate = DateTime.Now
                });
            }
        }
    }
}

/*
 * Holds one log entry: category, event ID, error category, title, message and date, all strings
 * except the date.
 */
using System;

namespace Brinofen.BusinessObjects
{
    public class MxLogEntry
    {
        public string LogCategory { get; set; }

        public string EventId { get; set; }

        public string ErrorCategory { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public DateTime LogDate { get; set; }
    }
}

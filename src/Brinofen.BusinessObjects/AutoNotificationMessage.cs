/*
 * Holds one notification message: its type, task, subject, body text, user, entity and send time.
 */
using System;

namespace Brinofen.BusinessObjects
{
    public class AutoNotificationMessage
    {
        public AutoNotification.AutoNotificationType NoticeType { get; set; }

        public int TaskID { get; set; }

        public string Subject { get; set; }

        public string Message { get; set; }

        public int UserID { get; set; }

        public long EntityID { get; set; }

        public DateTime SentDate { get; set; }
    }
}

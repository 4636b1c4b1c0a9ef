/*
 * Reads auto-notification settings and records outgoing notification messages in the shared data
 * store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public class AutoNotificationService
    {
        public static List<AutoNotification> GetByNoticeType(AutoNotification.AutoNotificationType noticeType, List<long> entityIDs)
        {
            // An entity must appear in entityIDs, so an empty list returns no notifications; the
            // result is a new list.
            return DataStore.Current.AutoNotifications.Where(n => n.NoticeType == noticeType && entityIDs.Contains(n.EntityID)).ToList();
        }

        public static void SendAutoNotificationByNoticeTypeAndTask(AutoNotification.AutoNotificationType noticeType, int taskID, string subject, string message, int userID, long entityID)
        {
            // Locked so concurrent senders add messages one at a time; each message is stamped
            // with the server's local time.
            lock (DataStore.Current.AutoNotificationMessages)
            {
                DataStore.Current.AutoNotificationMessages.Add(new AutoNotificationMessage
                {
                    NoticeType = noticeType,
                    TaskID = taskID,
                    Subject = subject,
                    Message = message,
                    UserID = userID,
                    EntityID = entityID,
                    SentDate = DateTime.Now
                });
            }
        }
    }
}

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
            return DataStore.Current.AutoNotifications.Where(n => n.NoticeType == noticeType && entityIDs.Contains(n.EntityID)).ToList();
        }
    }
}

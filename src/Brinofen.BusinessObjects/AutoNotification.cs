/*
 * Describes one notification request by type, target entity ID and culture ID. The nested enum is
 * reused by AutoNotificationMessage.
 */
namespace Brinofen.BusinessObjects
{
    public class AutoNotification
    {
        public enum AutoNotificationType
        {
            CashierCloseComplete,
            SimpleNotification
        }

        public AutoNotificationType NoticeType { get; set; }

        public long EntityID { get; set; }

        public int CultureId { get; set; }
    }
}

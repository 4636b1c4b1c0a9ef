/*
 * EntityBase holds an entity's ID, label, store numbers, notification culture and time zone ID.
 * Entity inherits these and adds nothing.
 */
namespace Brinofen.BusinessObjects
{
    public class EntityBase
    {
        public long EntityID { get; set; }

        public string Entity { get; set; }

        public string StoreNumber { get; set; }

        public string GlobalStoreNumber { get; set; }

        public int NotificationCultureID { get; set; }

        public string TimeZoneId { get; set; }
    }

    public class Entity : EntityBase
    {
    }
}

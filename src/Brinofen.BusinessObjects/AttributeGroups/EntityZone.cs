/*
 * Links one entity ID to one zone ID; data only.
 */
namespace Brinofen.BusinessObjects.AttributeGroups
{
    public class EntityZone
    {
        public int ZoneID { get; set; }

        public long EntityID { get; set; }
    }
}

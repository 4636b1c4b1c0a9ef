/*
 * Holds only an entity ID; data only.
 */
namespace Brinofen.BusinessObjects
{
    public class PollPos
    {
        public long EntityID { get; set; }
    }
}

/*
 * Record pairing a manager ID and an entity ID with a long high-watermark value.
 */
namespace Brinofen.BusinessObjects
{
    public class XSLTManagerHighWatermark
    {
        public long XSLTManagerID { get; set; }

        public long EntityID { get; set; }

        public long HighWatermark { get; set; }
    }
}

/*
 * Pairs an entity ID with its currency code string.
 */
namespace Brinofen.BusinessObjects.Utilities
{
    public class CurrencyInfo
    {
        public long EntityID { get; set; }

        public string CurrencyCode { get; set; }
    }
}

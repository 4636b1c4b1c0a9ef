/*
 * Holds a description for one entity's banking settings; data only.
 */
namespace Brinofen.BusinessObjects.Cash
{
    public class BankingSettings
    {
        public long EntityID { get; set; }

        public string Description { get; set; }
    }
}

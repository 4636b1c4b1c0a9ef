/*
 * Pairs a numeric AccSystem ID with its name; data only.
 */
namespace Brinofen.BusinessObjects
{
    public class AccSystem
    {
        public long AccSystemID { get; set; }

        public string Name { get; set; }
    }
}

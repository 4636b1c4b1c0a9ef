/*
 * Pairs a numeric culture ID with its name; data only.
 */
namespace Brinofen.BusinessObjects
{
    public class Culture
    {
        public int CultureID { get; set; }

        public string Name { get; set; }
    }
}

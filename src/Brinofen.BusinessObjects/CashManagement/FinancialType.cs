/*
 * Serves only as a container for the nested Type enum, whose single member, Closure, is 0.
 */
namespace Brinofen.BusinessObjects.CashManagement
{
    public class FinancialType
    {
        public enum Type
        {
            Closure
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Brinofen.Data.Core;
using Brinofen.QUAREBEX.BusinessObjects;

namespace Brinofen.QUAREBEX.Services
{
    public class OnAccountSalesService
    {
        public static List<Customer> GetEntityCustomers(long entityID)
        {
            return DataStore.Current.Customers.Where(c => c.EntityID == entityID).ToList();
        }

        public static List<OffsiteLocation> GetOffsiteLocations(long entityID)
        {
            return DataStore.Current.OffsiteLocations.Where(l => l.EntityID == entityID).ToList();
        }
    }
}

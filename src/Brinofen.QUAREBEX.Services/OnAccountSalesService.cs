using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Data.Core;
using Brinofen.QUAREBEX.BusinessObjects;

namespace Brinofen.QUAREBEX.Services
{
    public class OnAccountSalesService
    {
        public static List<OnAccountSalesSummary> GetOnAccountSalesByDate(long entityID, DateTime businessDay)
        {
            return DataStore.Current.OnAccountSalesSummaries.Where(s => s.EntityID == entityID && s.BusinessDay.Date == businessDay.Date).ToList();
        }
    }
}

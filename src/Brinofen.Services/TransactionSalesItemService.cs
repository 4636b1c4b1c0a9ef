/*
 * Lists product mix rows for one entity whose BusinessDate falls on the given day, comparing dates
 * without time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public static class TransactionSalesItemService
    {
        public static List<ProductMixAdditionalInfo> GetProductMixForExport(long entityID, DateTime businessDay)
        {
            return DataStore.Current.ProductMixAdditionalInfos.Where(p => p.EntityID == entityID && p.BusinessDate.Date == businessDay.Date).ToList();
        }
    }
}

/*
 * Counts, per clerk, the entity's transactions on a business day with a non-zero employee
 * discount; clerks with none are left out. With clerk 5 having three such transactions, the result
 * maps 5 to 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Data.Core;

namespace Brinofen.Services.Cash.Kpi
{
    public class QuarebexEmployeeDiscountsCountKpi
    {
        private readonly long _entityId;

        public QuarebexEmployeeDiscountsCountKpi(long entityId)
        {
            _entityId = entityId;
        }

        public Dictionary<int, decimal> GetKpiListByCashier(DateTime businessDay)
        {
            return DataStore.Current.TransactionSummaries
                .Where(t => t.EntityID == _entityId && t.BusinessDay.Date == businessDay.Date && t.EmployeeDiscountAmount != 0)
                .GroupBy(t => t.ClerkID)
                .ToDictionary(g => g.Key, g => (decimal)g.Count());
        }
    }
}

/*
 * Totals employee discount amounts per clerk for one entity and business day, keyed by ClerkID;
 * transactions with a zero discount are skipped, so a clerk with none is absent rather than mapped
 * to 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Data.Core;

namespace Brinofen.Services.Cash.Kpi
{
    public class QuarebexEmployeeDiscountsKpi
    {
        private readonly long _entityId;

        public QuarebexEmployeeDiscountsKpi(long entityId)
        {
            _entityId = entityId;
        }

        public Dictionary<int, decimal> GetKpiListByCashier(DateTime businessDay)
        {
            return DataStore.Current.TransactionSummaries
                .Where(t => t.EntityID == _entityId && t.BusinessDay.Date == businessDay.Date && t.EmployeeDiscountAmount != 0)
                .GroupBy(t => t.ClerkID)
                .ToDictionary(g => g.Key, g => g.Sum(t => t.EmployeeDiscountAmount));
        }
    }
}

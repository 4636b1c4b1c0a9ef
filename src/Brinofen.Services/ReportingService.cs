/*
 * Lists cashier shift sales for one entity and business day, comparing dates without time, ordered
 * by cashier then shift, and returns each row's Clone result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects.CashManagement;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public class ReportingService
    {
        public List<CashierShiftSales> GetCashierShiftSalesData(long entityId, DateTime businessDay)
        {
            return DataStore.Current.CashierShiftSales
                .Where(s => s.EntityID == entityId && s.BusinessDay.Date == businessDay.Date)
                .OrderBy(s => s.CashierID).ThenBy(s => s.ShiftNumber)
                .Select(s => s.Clone())
                .ToList();
        }
    }
}

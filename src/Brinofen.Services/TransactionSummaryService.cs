/*
 * Summarises transactions for an entity: a total count over a date range, and one day's on-demand
 * transactions aggregated by OtherInfo1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;
using Brinofen.QUAREBEX.BusinessObjects;

namespace Brinofen.Services
{
    public class TransactionSummaryService
    {
        public static TransactionSummaryTotal GetTransactionSummaryByEntityAndDatesTotal(long entityID, DateTime startDate, DateTime endDate)
        {
            return new TransactionSummaryTotal
            {
                Transactions = ArtsTransactionSummaryService.GetSalesByBusinessDays(entityID, startDate, endDate).Count()
            };
        }

        public static List<TransactionSummary> GetOnDemandByEntityDate(long entityId, DateTime businessDay)
        {
            return DataStore.Current.TransactionSummaries
                .Where(t => t.EntityID == entityId && t.BusinessDay.Date == businessDay.Date && t.ServiceType == TransactionSummary.PosServiceType.OnDemand)
                .GroupBy(t => t.OtherInfo1)
                .Select(g => new TransactionSummary
                {
                    EntityID = entityId,
                    BusinessDay = businessDay.Date,
                    ServiceType = TransactionSummary.PosServiceType.OnDemand,
                    OtherInfo1 = g.Key,
                    TransactionCount = g.Count(),
                    NetSales = g.Sum(t => t.NetSales),
                    GSTAmount = g.Sum(t => t.GSTAmount),
                    Tax = g.Sum(t => t.Tax)
                })
                .ToList();
        }
    }
}

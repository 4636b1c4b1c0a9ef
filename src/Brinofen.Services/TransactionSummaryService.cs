using System;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public class TransactionSummaryService
    {
        public static TransactionSummaryTotal GetTransactionSummaryByEntityAndDatesTotal(long entityID, DateTime startDate, DateTime endDate)
        {
            return new TransactionSummaryTotal
            {
                Transactions = DataStore.Current.TransactionSummaries.Count(t => t.EntityID == entityID && t.BusinessDay.Date >= startDate.Date && t.BusinessDay.Date <= endDate.Date)
            };
        }
    }
}

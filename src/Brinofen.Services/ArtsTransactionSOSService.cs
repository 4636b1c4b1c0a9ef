/*
 * Returns the speed-of-service rows for one transaction summary, ordered by service time
 * ascending, as a new list that is empty when none match.
 */
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects.Reporting.Exports;
using Brinofen.Data.Core;
using Brinofen.Services.Interfaces.Reporting.Exports;

namespace Brinofen.Services
{
    public class ArtsTransactionSOSService : IArtsTransactionSOSService
    {
        public List<ArtsSpeedOfService> GetSOSByTransactionSummaryID(long transactionSummaryID)
        {
            return DataStore.Current.ArtsSpeedOfServices
                .Where(s => s.TransactionSummaryID == transactionSummaryID)
                .OrderBy(s => s.ServiceTime)
                .ToList();
        }
    }
}

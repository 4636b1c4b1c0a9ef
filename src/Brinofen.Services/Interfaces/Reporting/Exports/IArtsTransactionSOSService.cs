/*
 * Contract for the speed-of-service rows of one transaction summary.
 */
using System.Collections.Generic;
using Brinofen.BusinessObjects.Reporting.Exports;

namespace Brinofen.Services.Interfaces.Reporting.Exports
{
    public interface IArtsTransactionSOSService
    {
        List<ArtsSpeedOfService> GetSOSByTransactionSummaryID(long transactionSummaryID);
    }
}

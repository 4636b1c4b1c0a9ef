/*
 * Contract for selecting transaction summaries for export: by business day, by high watermark, or
 * by control-info id range within a report group.
 */
using System;
using Brinofen.BusinessObjects.Reporting.Exports;

namespace Brinofen.Services.Interfaces.Reporting.Exports
{
    public interface IArtsTransactionSummaryService
    {
        ArtsTransactionSummaryList GetTransactionSummaryByEntityAndDates(long entityID, DateTime businessDay);

        ArtsTransactionSummaryList GetTransactionSummaryByHighwatermark(long entityID, DateTime tradingDayClose, long xsltManagerID);

        ArtsTransactionSummaryList GetControlInfoTransactionByTransactionRange(long entityID, string reportGroup, long minTransactionSummaryID, long maxTransactionSummaryID);
    }
}

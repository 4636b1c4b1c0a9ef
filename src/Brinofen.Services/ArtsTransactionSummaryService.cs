/*
 * Selects ARTS transaction summaries for export. Sales rows have an empty ControlTransaction,
 * control-info rows a value there. Rows are chosen by business-day range, by a high watermark that
 * advances after each non-empty read, or by id range, and ToList sorts every public result by
 * summary id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects.Reporting.Exports;
using Brinofen.Data.Core;
using Brinofen.Services.Interfaces.Reporting.Exports;

namespace Brinofen.Services
{
    public class ArtsTransactionSummaryService : IArtsTransactionSummaryService
    {
        public ArtsTransactionSummaryList GetTransactionSummaryByEntityAndDates(long entityID, DateTime businessDay)
        {
            return ToList(GetSalesByBusinessDays(entityID, businessDay, businessDay));
        }

        /// <summary>
        /// Lazy: filtering runs on enumeration. A row's day is BusinessDay, or if that is null the
        /// day MXDayService gives for TransactionDate; times are dropped and both bounds are
        /// inclusive.
        /// </summary>
        public static IEnumerable<ArtsTransactionSummary> GetSalesByBusinessDays(long entityID, DateTime startDate, DateTime endDate)
        {
            return DataStore.Current.ArtsTransactionSummaries.Where(t => t.EntityID == entityID && string.IsNullOrEmpty(t.ControlTransaction)).Where(t =>
            {
                DateTime businessDay = (t.BusinessDay ?? MXDayService.GetCalendarDayForTradingTime(entityID, t.TransactionDate)).Date;
                return businessDay >= startDate.Date && businessDay <= endDate.Date;
            });
        }

        public ArtsTransactionSummaryList GetTransactionSummaryByHighwatermark(long entityID, DateTime tradingDayClose, long xsltManagerID)
        {
            // With mark 100 and qualifying ids 101, 102 and 105, three rows return and the mark
            // becomes 105; an empty read leaves it unchanged.
            long highWatermark = XSLTManagerHighWatermarkService.GetHighWatermark(entityID, xsltManagerID);
            ArtsTransactionSummaryList transactions = ToList(DataStore.Current.ArtsTransactionSummaries.Where(t => t.EntityID == entityID && string.IsNullOrEmpty(t.ControlTransaction)
                && t.TransactionSummaryID > highWatermark && t.TransactionDate <= tradingDayClose));
            if (transactions.Count > 0)
            {
                // The mark is saved before the list is returned, so a later call skips these rows.
                XSLTManagerHighWatermarkService.UpdateHighWatermark(entityID, xsltManagerID, transactions.Max(t => t.TransactionSummaryID));
            }
            return transactions;
        }

        /// <summary>
        /// Bounds are inclusive and the report group must match exactly.
        /// </summary>
        public ArtsTransactionSummaryList GetControlInfoTransactionByTransactionRange(long entityID, string reportGroup, long minTransactionSummaryID, long maxTransactionSummaryID)
        {
            return ToList(DataStore.Current.ArtsTransactionSummaries.Where(t => t.EntityID == entityID && !string.IsNullOrEmpty(t.ControlTransaction) && t.ReportGroup == reportGroup
                && t.TransactionSummaryID >= minTransactionSummaryID && t.TransactionSummaryID <= maxTransactionSummaryID));
        }

        private static ArtsTransactionSummaryList ToList(IEnumerable<ArtsTransactionSummary> rows)
        {
            ArtsTransactionSummaryList list = new ArtsTransactionSummaryList();
            list.AddRange(rows.OrderBy(t => t.TransactionSummaryID));
            return list;
        }
    }
}

/*
 * Reads the payment rows of one transaction summary from the shared data store, split by the
 * ControlInfo flag: the summary-id lookup takes unflagged rows, the control-info lookup flagged
 * ones. Both delegate to GetPayments.
 */
using System.Linq;
using Brinofen.BusinessObjects.Sales;
using Brinofen.Data.Core;
using Brinofen.Services.Interfaces.Reporting.Exports;

namespace Brinofen.Services
{
    public class ArtsTransactionPaymentService : IArtsTransactionPaymentService
    {
        public TransactionPaymentList GetArtsTransactionPaymentByTransactionSummaryId(long transactionSummaryID, long exportEntityID, long accSystemID)
        {
            return GetPayments(transactionSummaryID, false);
        }

        public TransactionPaymentList GetArtsTransactionPaymentByTransactionControlInfo(long transactionSummaryID)
        {
            return GetPayments(transactionSummaryID, true);
        }

        /// <summary>
        /// Filters on summary id and an exact flag match, sorts by payment id, and copies each row
        /// into a new TransactionPayment.
        /// </summary>
        private static TransactionPaymentList GetPayments(long transactionSummaryID, bool controlInfo)
        {
            TransactionPaymentList list = new TransactionPaymentList();
            list.AddRange(DataStore.Current.TransactionPayments
                .Where(p => p.TransactionSummaryID == transactionSummaryID && p.ControlInfo == controlInfo)
                .OrderBy(p => p.TransactionPaymentID)
                .Select(p => new TransactionPayment
                {
                    TransactionPaymentID = p.TransactionPaymentID,
                    TransactionSummaryID = p.TransactionSummaryID,
                    PaymentTypeID = p.PaymentTypeID,
                    Code = p.Code,
                    Description = p.Description,
                    Amount = p.Amount,
                    ControlInfo = p.ControlInfo
                }));
            return list;
        }
    }
}

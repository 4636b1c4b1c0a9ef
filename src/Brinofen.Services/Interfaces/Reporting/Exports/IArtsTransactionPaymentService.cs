/*
 * Contract for payment lookups by transaction summary id, split into ordinary rows and
 * control-info rows.
 */
using Brinofen.BusinessObjects.Sales;

namespace Brinofen.Services.Interfaces.Reporting.Exports
{
    public interface IArtsTransactionPaymentService
    {
        TransactionPaymentList GetArtsTransactionPaymentByTransactionSummaryId(long transactionSummaryID, long exportEntityID, long accSystemID);

        TransactionPaymentList GetArtsTransactionPaymentByTransactionControlInfo(long transactionSummaryID);
    }
}

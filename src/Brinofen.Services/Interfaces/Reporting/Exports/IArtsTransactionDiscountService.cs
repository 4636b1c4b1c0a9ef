/*
 * Contract for discount lookups by transaction summary id, one for ordinary rows and one for
 * control-info rows.
 */
using Brinofen.BusinessObjects.Sales;

namespace Brinofen.Services.Interfaces.Reporting.Exports
{
    public interface IArtsTransactionDiscountService
    {
        TransactionDiscountList GetArtsTransactionDiscountByTransactionSummaryId(long transactionSummaryID);

        TransactionDiscountList GetArtsTransactionDiscountByTransactionControlInfo(long transactionSummaryID);
    }
}

/*
 * Reads the discount rows of one transaction summary from the shared data store. Both public
 * lookups go through GetDiscounts and differ only in whether they want rows flagged as control
 * info.
 */
using System.Linq;
using Brinofen.BusinessObjects.Sales;
using Brinofen.Data.Core;
using Brinofen.Services.Interfaces.Reporting.Exports;

namespace Brinofen.Services
{
    public class ArtsTransactionDiscountService : IArtsTransactionDiscountService
    {
        public TransactionDiscountList GetArtsTransactionDiscountByTransactionSummaryId(long transactionSummaryID)
        {
            return GetDiscounts(transactionSummaryID, false);
        }

        public TransactionDiscountList GetArtsTransactionDiscountByTransactionControlInfo(long transactionSummaryID)
        {
            return GetDiscounts(transactionSummaryID, true);
        }

        /// <summary>
        /// Matches the ControlInfo flag exactly, so each row reaches only one of the two lookups;
        /// ordered by discount id, empty when none match.
        /// </summary>
        private static TransactionDiscountList GetDiscounts(long transactionSummaryID, bool controlInfo)
        {
            TransactionDiscountList list = new TransactionDiscountList();
            list.AddRange(DataStore.Current.TransactionDiscounts
                .Where(d => d.TransactionSummaryID == transactionSummaryID && d.ControlInfo == controlInfo)
                .OrderBy(d => d.TransactionDiscountID));
            return list;
        }
    }
}

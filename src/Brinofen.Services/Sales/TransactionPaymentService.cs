/*
 * Returns the payment rows of one transaction summary as a new list of each row's Clone result; no
 * match gives an empty list.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Brinofen.BusinessObjects.Sales;
using Brinofen.Data.Core;

namespace Brinofen.Services.Sales
{
    public static class TransactionPaymentService
    {
        public static List<TransactionPayment> GetByTransactionSummaryId(long transactionSummaryId, IDbTransaction transaction)
        {
            return DataStore.Current.TransactionPayments
                .Where(p => p.TransactionSummaryID == transactionSummaryId)
                .Select(p => p.Clone())
                .ToList();
        }
    }
}

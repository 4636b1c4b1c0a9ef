/*
 * Gathers every reimbursement recorded against one petty-cash transaction and wraps them with that
 * id.
 */
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects.Cash;
using Brinofen.Data.Core;
using Brinofen.Services.Cash.Interfaces;

namespace Brinofen.Services.Cash
{
    public class TransactionPettyCashReimbursableService : ITransactionPettyCashReimbursableService
    {
        public TransactionPettyCashReimbursable GetTransactionPettyCashReimbursableById(long transactionPettyCashId)
        {
            List<PettyCashReimbursement> reimbursements = DataStore.Current.PettyCashReimbursements
                .Where(r => r.TransactionPettyCashId == transactionPettyCashId)
                .ToList();
            // No matching rows yields null rather than an empty wrapper, so callers must check for
            // null.
            if (reimbursements.Count == 0)
            {
                return null;
            }
            // Reimbursements holds the list built above, in the order the store yields them.
            return new TransactionPettyCashReimbursable { TransactionPettyCashId = transactionPettyCashId, Reimbursements = reimbursements };
        }
    }
}

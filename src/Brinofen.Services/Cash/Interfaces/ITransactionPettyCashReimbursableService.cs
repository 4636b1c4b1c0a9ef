/*
 * Looks up reimbursement data for one petty-cash transaction by its id.
 */
using Brinofen.BusinessObjects.Cash;

namespace Brinofen.Services.Cash.Interfaces
{
    public interface ITransactionPettyCashReimbursableService
    {
        TransactionPettyCashReimbursable GetTransactionPettyCashReimbursableById(long transactionPettyCashId);
    }
}

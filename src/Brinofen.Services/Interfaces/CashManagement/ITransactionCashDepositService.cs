/*
 * Contract for finding a cash deposit by entity, business day, deposit type, operator and shift.
 */
using System;
using Brinofen.BusinessObjects.CashManagement;

namespace Brinofen.Services.Interfaces.CashManagement
{
    public interface ITransactionCashDepositService
    {
        TransactionCashDeposit LookupByOperatorDateTime(long entityID, DateTime businessDay, string depositType, int operatorID, long shiftNumber);
    }
}

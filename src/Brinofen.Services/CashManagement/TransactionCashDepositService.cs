/*
 * Finds the first cash deposit matching entity, deposit type, operator and shift number on the
 * same calendar day as businessDay, with time ignored; null when none matches.
 */
using System;
using System.Linq;
using Brinofen.BusinessObjects.CashManagement;
using Brinofen.Data.Core;
using Brinofen.Services.Interfaces.CashManagement;

namespace Brinofen.Services.CashManagement
{
    public class TransactionCashDepositService : ITransactionCashDepositService
    {
        public TransactionCashDeposit LookupByOperatorDateTime(long entityID, DateTime businessDay, string depositType, int operatorID, long shiftNumber)
        {
            return DataStore.Current.TransactionCashDeposits.FirstOrDefault(d => d.EntityID == entityID && d.BusinessDate.Date == businessDay.Date
                && d.DepositType == depositType && d.OperatorID == operatorID && d.ShiftNumber == shiftNumber);
        }
    }
}

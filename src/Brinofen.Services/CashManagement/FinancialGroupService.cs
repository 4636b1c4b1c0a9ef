/*
 * Returns the linked financial groups that match both the financial type and the cash deposit id,
 * as a list built at call time, empty when none match.
 */
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects.CashManagement;
using Brinofen.Data.Core;
using Brinofen.Services.Interfaces.CashManagement;

namespace Brinofen.Services.CashManagement
{
    public class FinancialGroupService : IFinancialGroupService
    {
        public IEnumerable<FinancialLinkedGroups> GetLinkedGroupsByCashDeposit(FinancialType.Type financialType, long transactionCashDepositID)
        {
            return DataStore.Current.FinancialLinkedGroups.Where(g => g.FinancialType == financialType && g.TransactionCashDepositID == transactionCashDepositID).ToList();
        }
    }
}

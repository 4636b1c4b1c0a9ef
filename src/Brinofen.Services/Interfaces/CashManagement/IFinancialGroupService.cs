/*
 * Contract for finding the linked financial groups of one cash deposit and financial type.
 */
using System.Collections.Generic;
using Brinofen.BusinessObjects.CashManagement;

namespace Brinofen.Services.Interfaces.CashManagement
{
    public interface IFinancialGroupService
    {
        IEnumerable<FinancialLinkedGroups> GetLinkedGroupsByCashDeposit(FinancialType.Type financialType, long transactionCashDepositID);
    }
}

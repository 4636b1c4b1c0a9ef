/*
 * Holds one entity's deposit amounts for a business day: auto bill, manual cash, manual check and
 * Ach parts.
 */
using System;
using System.Collections.Generic;

namespace Brinofen.BusinessObjects.Cash
{
    public class BankingDeposit
    {
        public long BankingID { get; set; }

        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        public decimal AutoBillAmount { get; set; }

        public decimal ManualCashAmount { get; set; }

        public decimal ManualCheckAmount { get; set; }

        public decimal AchAmount { get; set; }
    }

    /// <summary>
    /// A named list type for deposits that adds no members of its own.
    /// </summary>
    public class BankingDepositList : List<BankingDeposit>
    {
    }
}

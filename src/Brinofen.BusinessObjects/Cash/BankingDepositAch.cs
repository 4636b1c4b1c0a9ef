/*
 * Holds one vendor's described amount for an entity and business day, plus a named list type for
 * them.
 */
using System;
using System.Collections.Generic;

namespace Brinofen.BusinessObjects.Cash
{
    public class BankingDepositAch
    {
        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        public string VendorDescription { get; set; }

        public decimal VendorAmount { get; set; }
    }

    public class BankingDepositAchList : List<BankingDepositAch>
    {
    }
}

/*
 * Holds one deposit per entity, business day and sequence; BankingDepositInfoList subclasses
 * List<T> without adding members, so it behaves exactly like the list.
 */
using System;
using System.Collections.Generic;

namespace Brinofen.BusinessObjects.Cash
{
    public class BankingDepositInfo
    {
        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        public int Sequence { get; set; }

        public decimal Deposit { get; set; }

        public string Manager1 { get; set; }

        public bool Deposited { get; set; }
    }

    public class BankingDepositInfoList : List<BankingDepositInfo>
    {
    }
}

/*
 * Records one petty cash transaction for an entity and day: who entered it, the shift, the type,
 * the GL account, and the total amount and count.
 */
using System;

namespace Brinofen.BusinessObjects.Cash
{
    public class TransactionPettyCash
    {
        public long TransactionpettyCashId { get; set; }

        public long EntityId { get; set; }

        public DateTime BusinessDay { get; set; }

        /// <summary>
        /// Each ID is stored beside its display name, so the name travels with the record.
        /// </summary>
        public int ClerkID { get; set; }

        public string ClerkIDName { get; set; }

        public int CashierID { get; set; }

        public string CashierName { get; set; }

        public int ShiftNumber { get; set; }

        public int PettyCashTypeID { get; set; }

        public string PettyCashType { get; set; }

        public string GLAccountNumber { get; set; }

        public string GLAccountName { get; set; }

        public decimal TotalAmount { get; set; }

        public int TotalCount { get; set; }

        public string Comments { get; set; }
    }
}

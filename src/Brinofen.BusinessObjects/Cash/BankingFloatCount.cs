/*
 * Records one counted amount for an entity on a business day.
 */
using System;

namespace Brinofen.BusinessObjects.Cash
{
    public class BankingFloatCount
    {
        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        public decimal Amount { get; set; }
    }
}

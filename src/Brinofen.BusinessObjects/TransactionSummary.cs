using System;

namespace Brinofen.BusinessObjects
{
    public class TransactionSummary
    {
        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }
    }
}

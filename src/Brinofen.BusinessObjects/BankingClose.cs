using System;

namespace Brinofen.BusinessObjects
{
    public class BankingClose
    {
        public long EntityID { get; set; }

        public DateTime BankingDate { get; set; }
    }
}

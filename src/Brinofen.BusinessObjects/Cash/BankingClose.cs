/*
 * Records one entity's banking close for a date, whether it was authorised, and comments.
 */
using System;

namespace Brinofen.BusinessObjects.Cash
{
    public class BankingClose
    {
        public long EntityID { get; set; }

        public DateTime BankingDate { get; set; }

        public bool Authorised { get; set; }

        public string Comments { get; set; }
    }
}

/*
 * Holds one control info line for an entity and day, with two extra text fields, an optional count
 * and an amount.
 */
using System;

namespace Brinofen.BusinessObjects.Sales
{
    public class TransactionControlInfo
    {
        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        public string ControlInfo { get; set; }

        public string OtherInfo1 { get; set; }

        public string OtherInfo2 { get; set; }

        public decimal? ControlInfoCount { get; set; }

        public decimal ControlInfoAmount { get; set; }
    }
}

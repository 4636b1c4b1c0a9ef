/*
 * Holds a fiscal year and month number as shorts, with the period's begin and end dates.
 */
using System;

namespace Brinofen.BusinessObjects
{
    public class Period
    {
        public short sFiscalYear { get; set; }

        public short MonthNo { get; set; }

        public DateTime iPeriodBegin_dt { get; set; }

        public DateTime iPeriodEnd_dt { get; set; }
    }
}

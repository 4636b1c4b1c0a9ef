using System;

namespace Brinofen.BusinessObjects
{
    public class Period
    {
        public string sFiscalYear { get; set; }

        public short MonthNo { get; set; }

        public short PeriodNo { get; set; }

        public DateTime iPeriodBegin_dt { get; set; }

        public DateTime iPeriodEnd_dt { get; set; }
    }
}

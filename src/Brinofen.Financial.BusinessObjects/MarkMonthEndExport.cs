/*
 * Carries only the period a month-end export applies to, as a DateTime.
 */
using System;

namespace Brinofen.Financial.BusinessObjects
{
    public class MarkMonthEndExport
    {
        public DateTime ApplicablePeriod { get; set; }
    }
}

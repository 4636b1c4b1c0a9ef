/*
 * Looks up accounting periods in DataStore.Current: either the first one containing a date, or the
 * overall span of one month of a fiscal year.
 */
using System;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public class PeriodDetailService
    {
        public static Period GetForDate(DateTime date)
        {
            return DataStore.Current.Periods.FirstOrDefault(p => p.iPeriodBegin_dt.Date <= date.Date && date.Date <= p.iPeriodEnd_dt.Date);
        }

        public static DateRange StartDateEndDateByFiscalYearMonthNo(short fiscalYear, int monthNo)
        {
            // The range runs from the earliest begin to the latest end of the matching periods;
            // Min throws InvalidOperationException if none match.
            Period[] periods = DataStore.Current.Periods.Where(p => p.sFiscalYear == fiscalYear && p.MonthNo == monthNo).ToArray();
            return new DateRange
            {
                Start = periods.Min(p => p.iPeriodBegin_dt),
                End = periods.Max(p => p.iPeriodEnd_dt)
            };
        }
    }
}

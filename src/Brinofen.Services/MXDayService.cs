/*
 * Maps between calendar days and the trading windows stored as MxDay rows, each with a CalendarDay
 * and a DayOpen to DayClose window. The static methods do the work, and the explicit interface
 * members forward to them, so static and interface callers get the same results.
 */
using System;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;
using Brinofen.Services.Interfaces;

namespace Brinofen.Services
{
    public class MXDayService : IMxDayService
    {
        public static MxDay MxDayByCalendarDay(long entityID, DateTime calendarDay)
        {
            return DataStore.Current.MxDays.FirstOrDefault(d => d.EntityID == entityID && d.CalendarDay.Date == calendarDay.Date);
        }

        public static DateTime GetCalendarDayForTradingTime(long entityID, DateTime tradingTime)
        {
            // The window is half-open: a day opening 06:00 and closing 03:00 the next morning
            // claims a 01:00 trading time for its own calendar day, while exactly 03:00 falls
            // outside it; with no match the trading time's own date is returned.
            MxDay day = DataStore.Current.MxDays.FirstOrDefault(d => d.EntityID == entityID && d.DayOpen <= tradingTime && tradingTime < d.DayClose);
            return day != null ? day.CalendarDay.Date : tradingTime.Date;
        }

        public static DateRange GetOpenCloseTimeForTradingDateRange(long entityID, DateTime startDate, DateTime endDate)
        {
            MxDay first = MxDayByCalendarDay(entityID, startDate);
            MxDay last = MxDayByCalendarDay(entityID, endDate);
            return new DateRange
            {
                Start = first != null ? first.DayOpen : DateTime.MinValue,
                End = last != null ? last.DayClose : DateTime.MinValue
            };
        }

        MxDay IMxDayService.MxDayByCalendarDay(long entityID, DateTime calendarDay)
        {
            return MxDayByCalendarDay(entityID, calendarDay);
        }

        DateRange IMxDayService.GetOpenCloseForTradingDateRange(long entityID, DateTime startDate, DateTime endDate)
        {
            return GetOpenCloseTimeForTradingDateRange(entityID, startDate, endDate);
        }
    }
}

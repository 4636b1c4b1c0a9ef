/*
 * Contract for an entity's trading days: the record for a calendar day and open-close times across
 * a range.
 */
using System;
using Brinofen.BusinessObjects;

namespace Brinofen.Services.Interfaces
{
    public interface IMxDayService
    {
        MxDay MxDayByCalendarDay(long entityID, DateTime calendarDay);

        DateRange GetOpenCloseForTradingDateRange(long entityID, DateTime startDate, DateTime endDate);
    }
}

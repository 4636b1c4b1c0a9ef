/*
 * Holds an entity's day with open and close times, plus a plain DateRange pair.
 */
using System;

namespace Brinofen.BusinessObjects
{
    public class MxDay
    {
        public long EntityID { get; set; }

        public DateTime CalendarDay { get; set; }

        public DateTime DayOpen { get; set; }

        public DateTime DayClose { get; set; }

        public bool IsValid()
        {
            // A new instance fails this check, since EntityID starts at 0 and DayOpen at MinValue.
            // CalendarDay and DayClose are never checked.
            return EntityID > 0 && DayOpen != DateTime.MinValue;
        }
    }

    public class DateRange
    {
        public DateTime Start { get; set; }

        public DateTime End { get; set; }
    }
}

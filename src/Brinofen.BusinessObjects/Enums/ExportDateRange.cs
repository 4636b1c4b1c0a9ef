/*
 * Choices for an export's date range, numbered 1 to 7, so 0 matches no member.
 */
namespace Brinofen.BusinessObjects.Enums
{
    public enum ExportDateRange
    {
        PreviousBusinessDay = 1,
        BusinessDay = 2,
        TodayCalendarDay = 3,
        YesterdayCalendarDay = 4,
        Parameter = 5,
        PreviousPeriod = 6,
        PreviousMonth = 7
    }
}

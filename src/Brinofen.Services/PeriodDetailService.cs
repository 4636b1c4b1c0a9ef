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
    }
}

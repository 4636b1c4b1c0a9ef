/*
 * Lists control info rows for one entity and business day, matching the day without time and
 * ControlInfo by exact, case-sensitive string equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects.Sales;
using Brinofen.Data.Core;

namespace Brinofen.Services.Sales
{
    public static class TransactionControlInfoService
    {
        public static List<TransactionControlInfo> ListByEntityDateControlInfo(long entityId, DateTime businessDay, string controlInfo)
        {
            return DataStore.Current.TransactionControlInfos
                .Where(c => c.EntityID == entityId && c.BusinessDay.Date == businessDay.Date && c.ControlInfo == controlInfo)
                .ToList();
        }
    }
}

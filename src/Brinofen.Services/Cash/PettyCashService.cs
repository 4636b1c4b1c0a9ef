/*
 * Lists an entity's petty-cash transactions whose business day lies between startDate and endDate,
 * both inclusive and compared by date only, as a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects.Cash;
using Brinofen.Data.Core;

namespace Brinofen.Services.Cash
{
    public static class PettyCashService
    {
        public static List<TransactionPettyCash> GetPettyCashTransactions(long entityId, DateTime startDate, DateTime endDate)
        {
            return DataStore.Current.TransactionPettyCashes
                .Where(p => p.EntityId == entityId && p.BusinessDay.Date >= startDate.Date && p.BusinessDay.Date <= endDate.Date)
                .ToList();
        }
    }
}

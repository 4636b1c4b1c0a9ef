/*
 * Lists an entity's bank deposits and ACH deposit details for one business day, matching on the
 * date part only; each call returns a new list, empty when nothing matches.
 */
using System;
using System.Linq;
using Brinofen.BusinessObjects.Cash;
using Brinofen.Data.Core;

namespace Brinofen.Services.Cash
{
    public static class BankingDepositService
    {
        public static BankingDepositList ListByEntityIDDate(long entityId, DateTime businessDay)
        {
            BankingDepositList list = new BankingDepositList();
            list.AddRange(DataStore.Current.BankingDeposits.Where(d => d.EntityID == entityId && d.BusinessDay.Date == businessDay.Date));
            return list;
        }

        /// <summary>
        /// ACH details come from a separate store collection, filtered the same way.
        /// </summary>
        public static BankingDepositAchList ListAchDetailsByEntityIdBusinessDay(long entityId, DateTime businessDay)
        {
            BankingDepositAchList list = new BankingDepositAchList();
            list.AddRange(DataStore.Current.BankingDepositAches.Where(a => a.EntityID == entityId && a.BusinessDay.Date == businessDay.Date));
            return list;
        }
    }
}

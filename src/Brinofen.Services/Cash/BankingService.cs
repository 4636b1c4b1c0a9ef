/*
 * Cash-banking lookups over DataStore.Current for one entity: the day's deposit records, its
 * banking settings, and the drawer-pickup total waiting to be deposited.
 */
using System;
using System.Data;
using System.Linq;
using Brinofen.BusinessObjects.Cash;
using Brinofen.Data.Core;

namespace Brinofen.Services.Cash
{
    public static class BankingService
    {
        public static BankingDepositInfoList GetBankingDepositInfo(long entityId, DateTime businessDay, bool deposited)
        {
            BankingDepositInfoList list = new BankingDepositInfoList();
            // Only rows whose Deposited flag equals the argument are taken, in ascending Sequence
            // order.
            list.AddRange(DataStore.Current.BankingDepositInfos
                .Where(d => d.EntityID == entityId && d.BusinessDay.Date == businessDay.Date && d.Deposited == deposited)
                .OrderBy(d => d.Sequence));
            return list;
        }

        public static BankingSettings BankingSettings_ListByEntityID(long entityId, IDbTransaction transaction)
        {
            return DataStore.Current.BankingSettings.FirstOrDefault(s => s.EntityID == entityId);
        }

        public static decimal GetMoniesToBeDeposited_Skims(long entityId, DateTime businessDay, long bankingId)
        {
            // Sums DrawerPickupsAmount over every cashier shift sale of the entity's day; with no
            // rows the sum is 0.
            return DataStore.Current.CashierShiftSales
                .Where(s => s.EntityID == entityId && s.BusinessDay.Date == businessDay.Date)
                .Sum(s => s.DrawerPickupsAmount);
        }
    }
}

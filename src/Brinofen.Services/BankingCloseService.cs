/*
 * Finds the banking close for an entity whose BankingDate falls on the same calendar day as
 * bankingDate, ignoring time of day; null when there is none.
 */
using System;
using System.Data;
using System.Linq;
using Brinofen.BusinessObjects.Cash;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public class BankingCloseService
    {
        public static BankingClose GetBankingCloseByBankingDate(DateTime bankingDate, long entityId, IDbTransaction transaction = null)
        {
            return DataStore.Current.BankingCloses.FirstOrDefault(b => b.EntityID == entityId && b.BankingDate.Date == bankingDate.Date);
        }
    }
}

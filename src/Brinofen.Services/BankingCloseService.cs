using System;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public class BankingCloseService
    {
        public static BankingClose GetBankingCloseByBankingDate(DateTime bankingDate, long entityID)
        {
            return DataStore.Current.BankingCloses.FirstOrDefault(b => b.EntityID == entityID && b.BankingDate.Date == bankingDate.Date);
        }
    }
}

/*
 * GL accounts of one usage for an entity, with entity-0 rows as defaults.
 */
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public static class ChartOfAccountsService
    {
        public static List<GLAccount> ListAccountsByMxUsageWithDefaultsByEntityId(int entityID, int mxUsage)
        {
            List<GLAccount> accounts = DataStore.Current.GLAccounts.Where(a => (int)a.MxUsage == mxUsage && (a.EntityID == entityID || a.EntityID == 0)).ToList();
            // An entity-0 row is dropped when the entity has an account with the same number; if
            // entity 4 and entity 0 both hold 1000, only entity 4's is kept.
            return accounts.Where(a => a.EntityID == entityID || !accounts.Any(e => e.EntityID == entityID && e.GLAccountNumber == a.GLAccountNumber)).ToList();
        }
    }
}

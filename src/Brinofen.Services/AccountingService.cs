/*
 * Returns the first accounting system whose Name equals the given string, or null when none
 * matches.
 */
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;
using Brinofen.Services.Interfaces;

namespace Brinofen.Services
{
    public class AccountingService : IAccountingService
    {
        public AccSystem GetAccSystemBySystem(string system)
        {
            return DataStore.Current.AccSystems.FirstOrDefault(a => a.Name == system);
        }
    }
}

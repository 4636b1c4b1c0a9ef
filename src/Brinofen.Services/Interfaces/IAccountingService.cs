/*
 * Contract for finding an accounting system by its name.
 */
using Brinofen.BusinessObjects;

namespace Brinofen.Services.Interfaces
{
    public interface IAccountingService
    {
        AccSystem GetAccSystemBySystem(string system);
    }
}

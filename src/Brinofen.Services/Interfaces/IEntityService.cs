/*
 * Contract for fetching one entity by its id, with an inactive flag.
 */
using System;
using Brinofen.BusinessObjects;

namespace Brinofen.Services.Interfaces
{
    public interface IEntityService
    {
        Entity GetEntityByEntityID(long entityID, bool includeInactive);
    }
}

/*
 * Returns the first PollPos row for the entity, or null when the entity has none.
 */
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public class PollPOSService
    {
        public static PollPos GetPollPOSByEntityID(long entityID)
        {
            return DataStore.Current.PollPoses.FirstOrDefault(p => p.EntityID == entityID);
        }
    }
}

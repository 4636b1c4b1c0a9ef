/*
 * Contract for loading an entity's rule groups for one rule module.
 */
using Brinofen.BusinessObjects.BaseSystem.Rules;

namespace Brinofen.Services.Interfaces
{
    public interface IRuleService
    {
        RuleGroupCollection LoadByEntityId(RuleModule module, long entityId);
    }
}

/*
 * Builds the rule groups of one module for an entity from stored definitions, creating each group
 * by reflection from its class name.
 */
using System;
using System.Linq;
using Brinofen.BusinessObjects.BaseSystem.Rules;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.Data.Core;
using Brinofen.Services.Interfaces;

namespace Brinofen.Services
{
    public class RuleService : IRuleService
    {
        public RuleGroupCollection LoadByEntityId(RuleModule module, long entityId)
        {
            RuleGroupCollection groups = new RuleGroupCollection();
            // Entity-specific definitions and shared ones at EntityID 0 are both read; per Name
            // the highest EntityID wins, so for entity 42 a definition at 42 replaces one at 0
            // with the same name.
            var definitions = DataStore.Current.RuleGroupDefinitions
                .Where(d => d.Module == module && (d.EntityID == entityId || d.EntityID == 0))
                .GroupBy(d => d.Name)
                .Select(g => g.OrderByDescending(d => d.EntityID).First());
            foreach (RuleGroupDefinition definition in definitions)
            {
                // Type.GetType with true throws when ClassName cannot be resolved, and
                // CreateInstance needs a constructor taking Name and IsOverride.
                RuleGroupBase group = (RuleGroupBase)Activator.CreateInstance(Type.GetType(definition.ClassName, true), definition.Name, definition.IsOverride);
                SafetyStockExportVendorRuleGroup vendorGroup = group as SafetyStockExportVendorRuleGroup;
                if (vendorGroup != null)
                {
                    // Vendor rule groups also get the vendor rules whose RuleGroupDefinitionID
                    // matches this definition.
                    vendorGroup.SafetyStockExportVendorRules = DataStore.Current.SafetyStockExportVendorRules.Where(r => r.RuleGroupDefinitionID == definition.RuleGroupDefinitionID).ToList();
                }
                groups.Add(group);
            }
            return groups;
        }
    }
}

/*
 * Abstract rule group holding vendor rules. As a RuleGroupBase it can sit in a RuleGroupCollection
 * and be found by Name. Its list starts empty.
 */
using System.Collections.Generic;
using Brinofen.BusinessObjects.BaseSystem.Rules;

namespace Brinofen.BusinessObjects.ExportAndImports
{
    public abstract class SafetyStockExportVendorRuleGroup : RuleGroupBase
    {
        public List<SafetyStockExportVendorRule> SafetyStockExportVendorRules { get; set; } = new List<SafetyStockExportVendorRule>();
    }
}

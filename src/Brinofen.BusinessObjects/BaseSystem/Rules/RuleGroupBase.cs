/*
 * Abstract base that gives every rule group a Name, which RuleGroupCollection matches on, and an
 * IsOverride flag.
 */
namespace Brinofen.BusinessObjects.BaseSystem.Rules
{
    public abstract class RuleGroupBase
    {
        public string Name { get; set; }

        public bool IsOverride { get; set; }
    }
}

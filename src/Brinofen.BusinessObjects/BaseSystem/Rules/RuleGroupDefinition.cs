/*
 * Stores one rule group's settings for an entity and a module, naming its class as a plain string.
 */
namespace Brinofen.BusinessObjects.BaseSystem.Rules
{
    public class RuleGroupDefinition
    {
        public long RuleGroupDefinitionID { get; set; }

        public RuleModule Module { get; set; }

        public long EntityID { get; set; }

        public string Name { get; set; }

        public string ClassName { get; set; }

        public bool IsOverride { get; set; }
    }
}

/*
 * Lists rule modules; Exports, the only member, has the value 0.
 */
namespace Brinofen.BusinessObjects.BaseSystem.Rules
{
    public enum RuleModule
    {
        Exports
    }
}

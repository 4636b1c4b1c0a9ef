/*
 * Its only member is 1, so default(EntityType), which is 0, matches no named member.
 */
namespace Brinofen.BusinessObjects.Enums
{
    public enum EntityType
    {
        Entity = 1
    }
}

/*
 * Program casts an export's short Status to this enum to print its name.
 */
namespace Brinofen.BusinessObjects.Enums
{
    public enum QueueExportStatus
    {
        Pending = 1,
        Waiting = 2,
        Complete = 3,
        Failed = 4
    }
}

/*
 * Values start at 1. Program parses a member name without regard to case and sends its value as a
 * short.
 */
using RENVATEC.Utilities;

namespace Brinofen.BusinessObjects.Enums
{
    public enum EventDrivenType
    {
        [EnumDescription("Continuous")]
        CONTINUOUS = 1,
        [EnumDescription("Banking Close")]
        CLOSEBANK = 2
    }
}

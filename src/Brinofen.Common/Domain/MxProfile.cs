/*
 * Holds a user ID; CurrentOrSystemUser is one shared instance created at type initialization.
 */
namespace Brinofen.Common.Domain
{
    public class MxProfile
    {
        public static MxProfile CurrentOrSystemUser { get; } = new MxProfile();

        public int UserID { get; set; }
    }
}

/*
 * Wraps a single subject code string, with no logic or checks.
 */
namespace Brinofen.BusinessObjects.Cash
{
    public class PettyCashSubject
    {
        public string SubjectCode { get; set; }
    }
}

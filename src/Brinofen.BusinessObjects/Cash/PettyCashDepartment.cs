/*
 * Wraps a petty cash department type held as a string.
 */
namespace Brinofen.BusinessObjects.Cash
{
    public class PettyCashDepartment
    {
        public string DepartmentType { get; set; }
    }
}

/*
 * Holds one entity's GL account number, name and usage.
 */
namespace Brinofen.BusinessObjects
{
    public class GLAccount
    {
        /// <summary>
        /// Its only member, Restaurant, is 0, so an unset MxUsage reads as Restaurant.
        /// </summary>
        public enum EGLAccountMXUsage
        {
            Restaurant
        }

        public long EntityID { get; set; }

        public string GLAccountNumber { get; set; }

        public string GLAccountName { get; set; }

        public EGLAccountMXUsage MxUsage { get; set; }
    }
}

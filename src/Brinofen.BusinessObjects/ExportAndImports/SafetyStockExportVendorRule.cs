/*
 * Links one vendor ID to one rule group definition ID.
 */
namespace Brinofen.BusinessObjects.ExportAndImports
{
    public class SafetyStockExportVendorRule
    {
        public long RuleGroupDefinitionID { get; set; }

        public long VendorId { get; set; }
    }
}

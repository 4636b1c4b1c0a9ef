using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.Common.Domain;

namespace Brinofen.Exports.ExportRules.QUAREBEX
{
    /// <summary>
    /// Extends the base <see cref="SafetyStockExportVendorRuleGroup"/> class to define a grouping of <see cref="IRule"/> implementations for Safety Stock export.
    /// </summary>
    public class SafetyStockExportRuleGroup : SafetyStockExportVendorRuleGroup, IValidator<XSLTExportTask>
    {
        /// <summary>
        /// Constructs and instance of the <see cref="SafetyStockExportRuleGroup"/> class.
        /// </summary>
        public SafetyStockExportRuleGroup()
            : base()
        {

        }

        /// <summary>
        /// Constructs and instance of the <see cref="SafetyStockExportRuleGroup"/> class.
        /// </summary>
        public SafetyStockExportRuleGroup(string name, bool isOverride)
            : base()
        {
            Name = name;
            IsOverride = isOverride;
        }

        /// <summary>
        /// Validates the specified subject
        /// </summary>
        /// <param name="subject">XSLTExportTask.</param>
        /// <returns/>
        public bool Validate(XSLTExportTask subject)
        {
            // Adds the error when no vendor rule matches the task's vendor. An empty rule list
            // always adds it, because All is true on an empty sequence.
            if (SafetyStockExportVendorRules.All(x => x.VendorId != subject.VendorID))
            {
                subject.ValidationResults.Add(new ValidationResult(ValidationResult.ResultType.Error, "Vendor is not selected for the export."));
            }

            // Returns true even after adding the error; the outcome is carried by
            // ValidationResults.
            return true;
        }
    }
}

/*
 * Checks that an export task's entity has recorded transactions before an export runs. Validate
 * reads the transaction summary total for the task's entity and its start-to-end date range. When
 * no summary comes back, or its count is zero or short.MinValue, it adds an error to the task. It
 * always returns true, so callers must read ValidationResults to learn whether the check failed.
 */
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.BaseSystem.Rules;
using Brinofen.Common.Domain;
using Brinofen.Services;

namespace Brinofen.Exports.ExportRules.Ralvefen
{
    public class ARTSExportValidationRuleGroup : RuleGroupBase, IValidator<XSLTExportTask>
    {
        public ARTSExportValidationRuleGroup()
            : base()
        {
        }

        public ARTSExportValidationRuleGroup(string name, bool isOverride)
            : base()
        {
            Name = name;
            IsOverride = isOverride;
        }

        public bool Validate(XSLTExportTask subject)
        {
            return ValidateTransaction(subject);
        }

        private bool ValidateTransaction(XSLTExportTask subject)
        {
            var transactions = TransactionSummaryService.GetTransactionSummaryByEntityAndDatesTotal(subject.ExportEntityID, subject.ExportStartDate, subject.ExportEndDate);
            // A null summary and a short.MinValue count are treated the same as a count of zero.
            if (transactions == null || transactions.Transactions == short.MinValue || transactions.Transactions == 0)
            {
                subject.ValidationResults.Add(new ValidationResult(ValidationResult.ResultType.Error, "No Transaction."));
            }

            return true;
        }
    }
}

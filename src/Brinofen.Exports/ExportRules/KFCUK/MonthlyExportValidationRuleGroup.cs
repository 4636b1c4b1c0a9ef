using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.BaseSystem.Rules;
using Brinofen.Common.Domain;
using Brinofen.Services;

namespace Brinofen.Exports.ExportRules.KFCUK
{
    /// <summary>
    /// Extends the base <see cref="RuleGroupBase"/> class to define a grouping of <see cref="IRule"/> implementations for validating monthly exports.
    /// </summary>
    public class MonthlyExportValidationRuleGroup : RuleGroupBase, IValidator<XSLTExportTask>
    {
        /// <summary>
        /// Constructs an instance of the <see cref="MonthlyExportValidationRuleGroup" /> class.
        /// </summary>
        public MonthlyExportValidationRuleGroup()
            : base()
        {
        }

        /// <summary>
        /// Constructs an instance of the <see cref="MonthlyExportValidationRuleGroup" /> class.
        /// </summary>
        public MonthlyExportValidationRuleGroup(string name, bool isOverride)
            : base()
        {
            Name = name;
            IsOverride = isOverride;
        }

        /// <summary>
        /// Validates the specified subject
        /// </summary>
        /// <param name="subject">XMLEXportTask.</param>
        /// <returns/>
        public bool Validate(XSLTExportTask subject)
        {
            return ValidateIsCurrentMonth(subject);
        }

        /// <summary>
        /// Start/End dates cannot be in the current month.
        /// </summary>
        /// <param name="subject"></param>
        /// <returns></returns>
        private bool ValidateIsCurrentMonth(XSLTExportTask subject)
        {
            var validationMessage = string.Empty;

            // The current period is found from the entity's local time rather than the server
            // clock, so the month boundary follows the entity.
            var currentPeriod = PeriodDetailService.GetForDate(EntityService.GetLocalEntityTime(subject.ExportEntityID));
            var endPeriod = PeriodDetailService.GetForDate(subject.ExportEndDate);

            // Both month number and fiscal year must match, so the same month in another fiscal
            // year passes. Only the end date is checked: a range that starts in an earlier month
            // still fails if it ends in the current one.
            if (currentPeriod.MonthNo == endPeriod.MonthNo && currentPeriod.sFiscalYear == endPeriod.sFiscalYear)
            {
                validationMessage = "Monthly exports are not generated yet";
                subject.ValidationResults.Add(new ValidationResult(ValidationResult.ResultType.Error, validationMessage));
            }

            // Always returns true; a failure shows up only in subject.ValidationResults.
            return true;
        }
    }
}

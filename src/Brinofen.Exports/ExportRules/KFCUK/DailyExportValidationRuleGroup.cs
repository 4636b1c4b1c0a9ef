using RENVATEC.Utilities;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.BaseSystem.Rules;
using Brinofen.Common.Domain;
using Brinofen.Services;

namespace Brinofen.Exports.ExportRules.KFCUK
{
    /// <summary>
    /// Extends the base <see cref="RuleGroupBase"/> class to define a grouping of <see cref="IRule"/> implementations for validating daily exports.
    /// </summary>
    public class DailyExportValidationRuleGroup : RuleGroupBase, IValidator<XSLTExportTask>
    {
        /// <summary>
        /// Constructs an instance of the <see cref="DailyExportValidationRuleGroup" /> class.
        /// </summary>
        public DailyExportValidationRuleGroup()
            : base()
        {
        }

        /// <summary>
        /// Constructs an instance of the <see cref="DailyExportValidationRuleGroup" /> class.
        /// </summary>
        public DailyExportValidationRuleGroup(string name, bool isOverride)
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
            return ValidateIsCurrentDay(subject);
        }

        /// <summary>
        /// Start/End dates are validated to ensure the business day is closed.
        /// </summary>
        /// <param name="subject"></param>
        /// <returns></returns>
        private bool ValidateIsCurrentDay(XSLTExportTask subject)
        {
            var validationMessage = string.Empty;

            // The trading range's close time is compared against the entity's local clock. If the
            // range ends later than now, the business day is still open.
            var dateRange = MXDayService.GetOpenCloseTimeForTradingDateRange(subject.ExportEntityID, subject.ExportStartDate, subject.ExportEndDate);
            var entityTimeDate = EntityService.GetLocalEntityTime(subject.ExportEntityID);

            if (dateRange.End > entityTimeDate)
            {
                validationMessage = "Business day is not closed yet";
                subject.ValidationResults.Add(new ValidationResult(ValidationResult.ResultType.Error, validationMessage));
            }

            // This always returns true. An open day is reported only as an Error entry in
            // ValidationResults, so callers must check that list.
            return true;
        }
    }
}

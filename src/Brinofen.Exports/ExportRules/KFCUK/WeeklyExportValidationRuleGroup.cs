using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.BaseSystem.Rules;
using Brinofen.Common.Domain;
using Brinofen.Services;

namespace Brinofen.Exports.ExportRules.KFCUK
{
    /// <summary>
    /// Extends the base <see cref="RuleGroupBase"/> class to define a grouping of <see cref="IRule"/> implementations for validating weekly exports.
    /// </summary>
    public class WeeklyExportValidationRuleGroup : RuleGroupBase, IValidator<XSLTExportTask>
    {
        /// <summary>
        /// Constructs an instance of the <see cref="WeeklyExportValidationRuleGroup" /> class.
        /// </summary>
        public WeeklyExportValidationRuleGroup()
            : base()
        {
        }

        /// <summary>
        /// Constructs an instance of the <see cref="WeeklyExportValidationRuleGroup" /> class.
        /// </summary>
        public WeeklyExportValidationRuleGroup(string name, bool isOverride)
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
            return ValidateIsCurrentWeek(subject);
        }

        /// <summary>
        /// Start/End dates cannot be in the current week.
        /// </summary>
        /// <param name="subject"></param>
        /// <returns></returns>
        private bool ValidateIsCurrentWeek(XSLTExportTask subject)
        {
            var validationMessage = string.Empty;

            // The current period is found from the entity's local time rather than the server
            // clock.
            var currentPeriod = PeriodDetailService.GetForDate(EntityService.GetLocalEntityTime(subject.ExportEntityID));
            // Fails only when both dates exactly equal the current period's bounds; a range that
            // just overlaps or lies inside the current period passes.
            if (currentPeriod.iPeriodBegin_dt == subject.ExportStartDate && currentPeriod.iPeriodEnd_dt == subject.ExportEndDate)
            {
                validationMessage = "Weekly exports are not generated yet";
                subject.ValidationResults.Add(new ValidationResult(ValidationResult.ResultType.Error, validationMessage));
            }

            // Always returns true; callers must read subject.ValidationResults for the error.
            return true;
        }
    }
}

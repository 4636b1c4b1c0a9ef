using RENVATEC.Utilities;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.BaseSystem.Rules;
using Brinofen.Common.Domain;
using Brinofen.Services;
using Brinofen.Services.Audit;
using Brinofen.Services.Cash.Rules;
using Brinofen.QUAREBEX.Services;

namespace Brinofen.Exports.ExportRules.QUAREBEX
{
    /// <summary>
    /// Extends the base <see cref="RuleGroupBase"/> class to define a grouping of <see cref="IRule"/> 
    /// implementations for validating finalize day with xml export.
    /// </summary>
    public class FinalizeDayValidationRuleGroup : RuleGroupBase, IValidator<XSLTExportTask>
    {
        /// <summary>
        /// Constructs an instance of the <see cref="FinalizeDayValidationRuleGroup" /> class.
        /// </summary>
        public FinalizeDayValidationRuleGroup()
            : base()
        {
        }

        /// <summary>
        /// Constructs an instance of the <see cref="FinalizeDayValidationRuleGroup" /> class.
        /// </summary>
        public FinalizeDayValidationRuleGroup(string name, bool isOverride)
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

            // The shift check always returns true, so the on-account check always runs. The final
            // result comes entirely from ValidateTBCOutsideSales.
            return ValidateShiftValidation(subject) && ValidateTBCOutsideSales(subject);
        }

        /// <summary>
        /// Validate Shifts
        /// </summary>
        /// <param name="subject"></param>
        /// <returns></returns>
        private bool ValidateShiftValidation(XSLTExportTask subject)
        {
            var message = string.Empty;

            // Shifts are validated against ExportEndDate, while on-account sales below use
            // ExportStartDate. For a multi-day range, the two checks look at different days.
            if (!ShiftValidationService.ValidateQUAREBEXOperatorShiftsForExport(subject.ExportEntityID, subject.ExportEndDate, out message))
            {
                subject.ValidationResults.Add(new ValidationResult(ValidationResult.ResultType.Error, message));
            }

            return true;
        }

        /// <summary>
        /// Validate no Tbc Outside sales without sales mix.
        /// </summary>
        /// <param name="subject"></param>
        /// <returns></returns>
        private bool ValidateTBCOutsideSales(XSLTExportTask subject)
        {
            var entityId = subject.ExportEntityID;
            var exportDate = subject.ExportStartDate;
            var summaries = OnAccountSalesService.GetOnAccountSalesByDate(entityId, exportDate);
            // Flags summaries with non-zero gross sales but no OnAccountSalesId. Unassigned rows
            // with zero gross sales pass, and an empty list adds no error.
            if (summaries.Exists(x => !x.OnAccountSalesId.HasValue && x.GrossSales != decimal.Zero))
            {
                subject.ValidationResults.Add(new ValidationResult(ValidationResult.ResultType.Error, 
                        EnumUtils<BankingCloseValidationLocalisation>.GetDescription(BankingCloseValidationLocalisation.NoSalesMixAssignedForTbcAccounts)));
            }

            // The result counts every entry in ValidationResults, including shift errors and any
            // added before this group ran. A shift error alone therefore makes Validate return
            // false.
            return subject.ValidationResults.Count == 0;
        }
    }
}

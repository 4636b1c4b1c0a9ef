/*
 * Builds a plain-text settlement report for one clerk's shift on one business day and returns it
 * as serialized XML. Export creates an instance, calls GenerateExport to get the report as an
 * ordered list of lines, and serializes that list. GenerateExport loads the entity and the shift's
 * cash deposit record, then chooses the label templates: either the enum's default descriptions or
 * translations for the entity's notification culture. It writes a header, a settlement block that
 * totals cash, checks and pickups, and a summary block. The summary adjusts that total with linked
 * financial groups and sets it against system sales. If the entity or the deposit record is
 * missing, only error lines are returned.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using Brinofen.BusinessObjects;
using Brinofen.Common;
using Brinofen.Common.Domain;
using Brinofen.Common.Serialization;
using Brinofen.Common.Utilities;
using Brinofen.Services;
using Brinofen.Services.Interfaces;
using Brinofen.Services.Interfaces.CashManagement;
using RENVATEC.Utilities;
using Brinofen.BusinessObjects.CashManagement;

namespace Brinofen.Exports.ClientExports.QUAREBEX
{
    /// <summary>
    /// The four key values are set once in the constructor and identify which shift is reported.
    /// Each service is resolved from the IoC container on first access and kept in its backing
    /// field for later calls.
    /// </summary>
    public class CashierSettlement
    {
        protected long EntityId { get; set; }
        protected DateTime BusinessDay { get; set; }
        protected int ClerkId { get; set; }
        protected Int64 ShiftNumber { get; set; }

        private IEntityService _entityService;
        private IEntityService EntityService => _entityService ?? (_entityService = IoC.Resolve<IEntityService>());

        private ITransactionCashDepositService _transactionCashDepositService;
        private ITransactionCashDepositService TransactionCashDepositService => _transactionCashDepositService ?? (_transactionCashDepositService = IoC.Resolve<ITransactionCashDepositService>());

        private IFinancialGroupService _financialGroupService;
        private IFinancialGroupService FinancialGroupService => _financialGroupService ?? (_financialGroupService = IoC.Resolve<IFinancialGroupService>());

        public CashierSettlement(long entityId, DateTime businessDay, int clerkId, Int64 shiftNumber) 
        {
            EntityId = entityId;
            BusinessDay = businessDay;
            ClerkId = clerkId;
            ShiftNumber = shiftNumber;
        }
        /// <summary>
        /// The XML holds the text lines from GenerateExport, as SerializationHelper renders a list
        /// of strings, and not structured settlement fields.
        /// </summary>
        public static XmlDocument Export(long entityID, DateTime businessDay, int clerkID, Int64 shiftNumber)
        {
            var cashierSettlement = new CashierSettlement(entityID, businessDay, clerkID, shiftNumber);
            var exportData = cashierSettlement.GenerateExport();
            var serializationHelper = new SerializationHelper();
            return serializationHelper.SerializeToXmlDocument(exportData);
        }

        /// <summary>
        /// Empty strings are added as blank separator lines, so the order of Add calls is the
        /// layout of the report.
        /// </summary>
        public virtual List<string> GenerateExport()
        {
            var output = new List<string>();

            Entity entity = EntityService.GetEntityByEntityID(EntityId, true);
            // culture stays null when the entity is not found. That case never reaches the code
            // that uses it, because the branch below also requires a non-null entity.
            string culture = entity != null ? LocalisationService.GetCultureById(entity.NotificationCultureID) : null;
            // Get TransactionCashDeposit record for the clerk & shift.
            TransactionCashDeposit transactionCashDeposit = TransactionCashDepositService.LookupByOperatorDateTime(EntityId, BusinessDay, "Cashier Close", ClerkId, ShiftNumber);
            // The else branch checks the entity and the deposit record separately, so both error
            // lines can appear together.
            if (transactionCashDeposit != null && entity != null)
            {
                // The defaults come from the EnumDescription attributes of the nested enum.
                // Several contain {0} or {1} placeholders that string.Format fills further down.
                string descriptionMessage = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.Description);
                string restaurantMessage = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.Restaurant);
                string businessDateMessage = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.BusinessDate);
                string cashierNameMessage = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.CashierName);
                string cashierIDMessage = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.CashierId);
                string shiftNumberMessage = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.ShiftNumber);
                string cashierSettlementMessage = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.CashierSettlement);
                string cashierSummary = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.CashierSummary);
                string cashInDrawer = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.CashInDrawer);
                string checks = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.Checks);
                string drawerPickups = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.DrawerPickups);
                string totalDeposit = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.TotalDeposit);
                string cashierGross = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.CashierGrossPlusTax);
                string systemGross = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.SystemGrossPlusTax);
                string cashOverShort = EnumUtils<CashierSettlementExportEmailEnum>.GetDescription(CashierSettlementExportEmailEnum.CashOverShort);

                // The translated labels replace the defaults only when two things hold: the entity
                // has a positive notification culture, and a CashierCloseComplete
                // auto-notification exists for that entity in that same culture. Otherwise the
                // built-in English templates stay.
                if (entity.NotificationCultureID > 0)
                {
                    if (AutoNotificationService.GetByNoticeType(AutoNotification.AutoNotificationType.CashierCloseComplete, new List<long> { entity.EntityID }).Exists(x => x.CultureId == entity.NotificationCultureID))
                    {
                        // Each translation key matches an enum member name. A translated template
                        // must not use a placeholder index beyond the arguments passed below, or
                        // string.Format throws FormatException. Description gets two arguments and
                        // the other header lines get one.
                        descriptionMessage = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "Description");
                        restaurantMessage = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "Restaurant");
                        businessDateMessage = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "BusinessDate");
                        cashierNameMessage = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "CashierName");
                        cashierIDMessage = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "CashierId");
                        shiftNumberMessage = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "ShiftNumber");
                        cashierSettlementMessage = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "CashierSettlement");
                        cashierSummary = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "CashierSummary");
                        cashInDrawer = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "CashInDrawer");
                        checks = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "Checks");
                        drawerPickups = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "DrawerPickups");
                        totalDeposit = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "TotalDeposit");
                        cashierGross = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "CashierGrossPlusTax");
                        systemGross = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "SystemGrossPlusTax");
                        cashOverShort = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", "CashOverShort");
                    }
                }

                output.Add("");
                // The description is given the short date form and the business date line the long
                // form of the same day.
                output.Add($"{string.Format(descriptionMessage, entity.Entity, BusinessDay.ToShortDateString())}");
                output.Add("");
                output.Add($"{string.Format(restaurantMessage, entity.Entity)}");
                output.Add($"{string.Format(businessDateMessage, BusinessDay.ToLongDateString())}");
                output.Add($"{string.Format(cashierNameMessage, transactionCashDeposit.OperatorName)}");
                output.Add($"{string.Format(cashierIDMessage, ClerkId)}");
                output.Add($"{string.Format(shiftNumberMessage, ShiftNumber)}");
                // Cashier settlement detail
                output.Add("");
                output.Add(cashierSettlementMessage);
                // In "{0} {1,35} : {2:C}" the first column is a sign, the label is right-aligned
                // in 35 characters and the amount is formatted as currency. string.Format uses the
                // current thread culture for that, not the notification culture. For example, "+"
                // and "Checks" give "+", a space, 29 padding spaces, "Checks", " : " and the
                // amount.
                output.Add($"{string.Format("{0} {1,35} : {2:C}", " ", cashInDrawer, transactionCashDeposit.CashDeposit)}");
                output.Add($"{string.Format("{0} {1,35} : {2:C}", "+", checks, transactionCashDeposit.CheckDeposit)}");
                output.Add($"{string.Format("{0} {1,35} : {2:C}", "+", drawerPickups, transactionCashDeposit.Amt_Skims)}");
                // Worked example: cash 500, checks 120 and pickups 80 give a total deposit of 700.
                // This running total is reused as the starting value of the summary below.
                decimal totalDepositAmount = (decimal)transactionCashDeposit.CashDeposit + transactionCashDeposit.CheckDeposit + (decimal)transactionCashDeposit.Amt_Skims;
                output.Add($"{string.Format("{0} {1,35} : {2:C}", "=", totalDeposit, totalDepositAmount)}");
                // Cashier Summary
                output.Add("");
                output.Add(cashierSummary);
                // The summary repeats the three deposit lines, then continues from
                // totalDepositAmount rather than recomputing it.
                output.Add($"{string.Format("{0} {1,35} : {2:C}", " ", cashInDrawer, transactionCashDeposit.CashDeposit)}");
                output.Add($"{string.Format("{0} {1,35} : {2:C}", "+", checks, transactionCashDeposit.CheckDeposit)}");
                output.Add($"{string.Format("{0} {1,35} : {2:C}", "+", drawerPickups, transactionCashDeposit.Amt_Skims)}");
                // Fetches the groups for the Closure financial type that are linked to this
                // deposit record.
                IEnumerable<FinancialLinkedGroups> financialLinkedGroups = FinancialGroupService.GetLinkedGroupsByCashDeposit(Brinofen.BusinessObjects.CashManagement.FinancialType.Type.Closure, transactionCashDeposit.TransactionCashDepositID);
                // Removes every character outside A–Z, a–z and 0–9 from a group description to
                // build its translation key. For example, "Paid-Out (Misc)" becomes "PaidOutMisc".
                var regex = new Regex("[^a-zA-Z0-9]");
                foreach (FinancialLinkedGroups flg in financialLinkedGroups)
                {
                    // FgOperation 0 adds and 1 subtracts. Any other value prints a blank sign and
                    // leaves the total unchanged, though the line is still written. For example,
                    // 700 with +50 (op 0) and 30 (op 1) gives 720.
                    string operation = flg.FgOperation == 0 ? "+" : flg.FgOperation == 1 ? "-" : " ";

                    if (flg.FgOperation == 0)
                    {
                        totalDepositAmount = totalDepositAmount + flg.Amount;
                    }
                    else if (flg.FgOperation == 1)
                    {
                        totalDepositAmount = totalDepositAmount - flg.Amount;
                    }

                    // Group labels are looked up in the entity culture every time, whether or not
                    // the auto-notification check above passed.
                    string flgDescription = LocalisationService.GetTranslationSpecial(culture, "CashierSettlementExport", regex.Replace(flg.FgDescription, ""));
                    output.Add($"{string.Format("{0} {1,35} : {2:C}", operation, flgDescription, flg.Amount)}");
                }
                // Cashier gross is the adjusted running total and system gross is RegisterSales.
                // The over/short line prints the stored CashOver value rather than computing the
                // difference of these two lines.
                output.Add($"{string.Format("{0} {1,35} : {2:C}", "=", cashierGross, totalDepositAmount)}");
                output.Add($"{string.Format("{0} {1,35} : {2:C}", "-", systemGross, transactionCashDeposit.RegisterSales)}");
                output.Add($"{string.Format("{0} {1,35} : {2:C}", "=", cashOverShort, transactionCashDeposit.CashOver)}");
            }
            else
            {
                if (entity == null)
                {
                    output.Add(string.Format("Invalid EntityId : {0}", EntityId));
                }
                if (transactionCashDeposit == null)
                {
                    output.Add("No Settlement Record for the cashier shift!");
                }
            }
            return output;
        }
        /// <summary>
        /// The descriptions are the default label templates. The member names match the translation
        /// keys used under "CashierSettlementExport".
        /// </summary>
        public enum CashierSettlementExportEmailEnum
        {
            [EnumDescription("The below sales data was captured at restaurant {0} after the business date {1} was finalized. Please review the details below.")]
            Description,
            [EnumDescription("Restaurant: {0}")]
            Restaurant,
            [EnumDescription("Business Date: {0}")]
            BusinessDate,
            [EnumDescription("Cashier Name: {0}")]
            CashierName,
            [EnumDescription("Cashier Id: {0}")]
            CashierId,
            [EnumDescription("Shift Number: {0}")]
            ShiftNumber,
            [EnumDescription("Cashier Settlement:")]
            CashierSettlement,
            [EnumDescription("Cashier Summary:")]
            CashierSummary,
            [EnumDescription("Cash in Drawer")]
            CashInDrawer,
            [EnumDescription("Checks")]
            Checks,
            [EnumDescription("Drawer Pickups")]
            DrawerPickups,
            [EnumDescription("Total Deposit")]
            TotalDeposit,
            [EnumDescription("Cashier Gross (+Tax)")]
            CashierGrossPlusTax,
            [EnumDescription("System Gross (+Tax)")]
            SystemGrossPlusTax,
            [EnumDescription("Cash Over/Short")]
            CashOverShort
        }
    }
}

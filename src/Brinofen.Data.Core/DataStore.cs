/*
 * An in-memory store holding one public list per record type. The repositories and services in
 * this code read it through the static Current instance. Every list starts empty through its
 * initializer. Load and Save move the whole store into or out of one XML file with XmlSerializer.
 * Load returns a new instance and does not assign it to Current, so lookups only see loaded data
 * after a caller sets Current. The lists are plain List<T> with no built-in locking; only MxLogger
 * locks one of them.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.AttributeGroups;
using Brinofen.BusinessObjects.ExportAndImports;

namespace Brinofen.Data.Core
{
    using Configuration = Brinofen.BusinessObjects.Configuration;

    public class DataStore
    {
        /// <summary>
        /// Settable, so the whole store can be swapped at once. The shown services read this
        /// property on every call, so a swap takes effect on their next lookup.
        /// </summary>
        public static DataStore Current { get; set; } = new DataStore();

        public List<AuditItem> AuditItems { get; set; } = new List<AuditItem>();

        /// <summary>
        /// The alias above makes Configuration mean the business object type; without it, the name
        /// would resolve to the sibling Configuration namespace.
        /// </summary>
        public List<Configuration> Configurations { get; set; } = new List<Configuration>();

        public List<Entity> Entities { get; set; } = new List<Entity>();

        public List<MxDay> MxDays { get; set; } = new List<MxDay>();

        public List<Brinofen.BusinessObjects.BaseSystem.Rules.RuleGroupDefinition> RuleGroupDefinitions { get; set; } = new List<Brinofen.BusinessObjects.BaseSystem.Rules.RuleGroupDefinition>();

        public List<Brinofen.BusinessObjects.ExportAndImports.SafetyStockExportVendorRule> SafetyStockExportVendorRules { get; set; } = new List<Brinofen.BusinessObjects.ExportAndImports.SafetyStockExportVendorRule>();

        public List<Period> Periods { get; set; } = new List<Period>();

        public List<OperatorShift> OperatorShifts { get; set; } = new List<OperatorShift>();

        public List<Brinofen.QUAREBEX.BusinessObjects.OnAccountSalesSummary> OnAccountSalesSummaries { get; set; } = new List<Brinofen.QUAREBEX.BusinessObjects.OnAccountSalesSummary>();

        public List<Brinofen.Inventory.BusinessObjects.InventoryItemDetails> InventoryItemDetails { get; set; } = new List<Brinofen.Inventory.BusinessObjects.InventoryItemDetails>();

        public List<Brinofen.BusinessObjects.Cash.BankingClose> BankingCloses { get; set; } = new List<Brinofen.BusinessObjects.Cash.BankingClose>();

        public List<Brinofen.BusinessObjects.Cash.BankingSettings> BankingSettings { get; set; } = new List<Brinofen.BusinessObjects.Cash.BankingSettings>();

        public List<Brinofen.BusinessObjects.Cash.BankingDepositInfo> BankingDepositInfos { get; set; } = new List<Brinofen.BusinessObjects.Cash.BankingDepositInfo>();

        public List<Brinofen.BusinessObjects.Cash.BankingDeposit> BankingDeposits { get; set; } = new List<Brinofen.BusinessObjects.Cash.BankingDeposit>();

        public List<Brinofen.BusinessObjects.Cash.BankingDepositAch> BankingDepositAches { get; set; } = new List<Brinofen.BusinessObjects.Cash.BankingDepositAch>();

        public List<Brinofen.BusinessObjects.Cash.FloatMovement> FloatMovements { get; set; } = new List<Brinofen.BusinessObjects.Cash.FloatMovement>();

        public List<Brinofen.BusinessObjects.Cash.BankingFloatCount> BankingFloatCounts { get; set; } = new List<Brinofen.BusinessObjects.Cash.BankingFloatCount>();

        public List<Brinofen.BusinessObjects.Cash.TransactionPettyCash> TransactionPettyCashes { get; set; } = new List<Brinofen.BusinessObjects.Cash.TransactionPettyCash>();

        public List<Brinofen.BusinessObjects.Cash.PettyCashReimbursement> PettyCashReimbursements { get; set; } = new List<Brinofen.BusinessObjects.Cash.PettyCashReimbursement>();

        public List<Brinofen.BusinessObjects.CashManagement.CashierShiftSales> CashierShiftSales { get; set; } = new List<Brinofen.BusinessObjects.CashManagement.CashierShiftSales>();

        public List<Brinofen.BusinessObjects.Sales.TransactionPayment> TransactionPayments { get; set; } = new List<Brinofen.BusinessObjects.Sales.TransactionPayment>();

        public List<Brinofen.BusinessObjects.Sales.TransactionControlInfo> TransactionControlInfos { get; set; } = new List<Brinofen.BusinessObjects.Sales.TransactionControlInfo>();

        public List<Brinofen.QUAREBEX.BusinessObjects.Customer> Customers { get; set; } = new List<Brinofen.QUAREBEX.BusinessObjects.Customer>();

        public List<Brinofen.QUAREBEX.BusinessObjects.TransactionSummary> TransactionSummaries { get; set; } = new List<Brinofen.QUAREBEX.BusinessObjects.TransactionSummary>();

        public List<Brinofen.QUAREBEX.BusinessObjects.OnAccountSale> OnAccountSales { get; set; } = new List<Brinofen.QUAREBEX.BusinessObjects.OnAccountSale>();

        public List<Brinofen.QUAREBEX.BusinessObjects.OnAccountSalePayment> OnAccountSalePayments { get; set; } = new List<Brinofen.QUAREBEX.BusinessObjects.OnAccountSalePayment>();

        public List<Brinofen.QUAREBEX.BusinessObjects.OnAccountTransactionControlInfo> OnAccountTransactionControlInfos { get; set; } = new List<Brinofen.QUAREBEX.BusinessObjects.OnAccountTransactionControlInfo>();

        public List<Brinofen.QUAREBEX.BusinessObjects.CustomerOnAccountBalanceEvent> CustomerOnAccountBalanceEvents { get; set; } = new List<Brinofen.QUAREBEX.BusinessObjects.CustomerOnAccountBalanceEvent>();

        public List<Brinofen.QUAREBEX.BusinessObjects.Reporting.CustomerCredit> CustomerCredits { get; set; } = new List<Brinofen.QUAREBEX.BusinessObjects.Reporting.CustomerCredit>();

        public List<ProductMixAdditionalInfo> ProductMixAdditionalInfos { get; set; } = new List<ProductMixAdditionalInfo>();

        /// <summary>
        /// SalesItemCostsList builds rows of the same type from a data reader.
        /// </summary>
        public List<SalesItemCost> SalesItemCosts { get; set; } = new List<SalesItemCost>();

        /// <summary>
        /// ExportService filters these by EntityID and by the date part of ApplyDate.
        /// </summary>
        public List<Brinofen.Inventory.BusinessObjects.Custom.Export.FoodDonationExport> FoodDonationExports { get; set; } = new List<Brinofen.Inventory.BusinessObjects.Custom.Export.FoodDonationExport>();

        public List<Brinofen.BusinessObjects.CashManagement.TransactionCashDeposit> TransactionCashDeposits { get; set; } = new List<Brinofen.BusinessObjects.CashManagement.TransactionCashDeposit>();

        public List<Brinofen.BusinessObjects.CashManagement.FinancialLinkedGroups> FinancialLinkedGroups { get; set; } = new List<Brinofen.BusinessObjects.CashManagement.FinancialLinkedGroups>();

        public List<AutoNotification> AutoNotifications { get; set; } = new List<AutoNotification>();

        /// <summary>
        /// LocalisationService searches this by CultureID and returns the first match's Name.
        /// </summary>
        public List<Culture> Cultures { get; set; } = new List<Culture>();

        /// <summary>
        /// LocalisationService matches culture, section and key exactly; when duplicates exist, the
        /// first in list order wins.
        /// </summary>
        public List<Translation> Translations { get; set; } = new List<Translation>();

        public List<Brinofen.Administration.BusinessObjects.Export.OffsiteSalesLocationExportData> OffsiteLocations { get; set; } = new List<Brinofen.Administration.BusinessObjects.Export.OffsiteSalesLocationExportData>();

        public List<GLAccount> GLAccounts { get; set; } = new List<GLAccount>();

        public List<Brinofen.BusinessObjects.Reporting.Exports.ArtsTransactionSummary> ArtsTransactionSummaries { get; set; } = new List<Brinofen.BusinessObjects.Reporting.Exports.ArtsTransactionSummary>();

        public List<Brinofen.BusinessObjects.Reporting.Exports.ArtsPosSalesItem> ArtsPosSalesItems { get; set; } = new List<Brinofen.BusinessObjects.Reporting.Exports.ArtsPosSalesItem>();

        public List<Brinofen.BusinessObjects.Reporting.Exports.ArtsSpeedOfService> ArtsSpeedOfServices { get; set; } = new List<Brinofen.BusinessObjects.Reporting.Exports.ArtsSpeedOfService>();

        public List<Brinofen.BusinessObjects.Sales.TransactionDiscount> TransactionDiscounts { get; set; } = new List<Brinofen.BusinessObjects.Sales.TransactionDiscount>();

        public List<Brinofen.BusinessObjects.Utilities.CurrencyInfo> CurrencyInfos { get; set; } = new List<Brinofen.BusinessObjects.Utilities.CurrencyInfo>();

        public List<PollPos> PollPoses { get; set; } = new List<PollPos>();

        public List<AccSystem> AccSystems { get; set; } = new List<AccSystem>();

        public List<XSLTManagerHighWatermark> XSLTManagerHighWatermarks { get; set; } = new List<XSLTManagerHighWatermark>();

        public List<AutoNotificationMessage> AutoNotificationMessages { get; set; } = new List<AutoNotificationMessage>();

        /// <summary>
        /// MxLogger appends here under a lock on this list; code that reads it while logging may
        /// run must lock the same object to see a consistent list.
        /// </summary>
        public List<MxLogEntry> MxLogEntries { get; set; } = new List<MxLogEntry>();

        /// <summary>
        /// Each element may carry ValidationResults, but those are not saved, because that property
        /// is XmlIgnore.
        /// </summary>
        public List<XSLTExportTask> XSLTExportTasks { get; set; } = new List<XSLTExportTask>();

        public List<XSLTExportTaskDetail> XSLTExportTaskDetails { get; set; } = new List<XSLTExportTaskDetail>();

        public List<XSLTExportTaskZone> XSLTExportTaskZones { get; set; } = new List<XSLTExportTaskZone>();

        public List<XSLTManager> XSLTManagers { get; set; } = new List<XSLTManager>();

        public List<XSLTQueueExport> XSLTQueueExports { get; set; } = new List<XSLTQueueExport>();

        public List<EntityZone> EntityZones { get; set; } = new List<EntityZone>();

        /// <summary>
        /// The repository looks these up by ID, and the service by entity and apply-date window. ID
        /// is nullable, so an entry with no ID never matches an ID lookup.
        /// </summary>
        public List<Brinofen.Inventory.BusinessObjects.StockCountLocation> StockCountLocations { get; set; } = new List<Brinofen.Inventory.BusinessObjects.StockCountLocation>();

        /// <summary>
        /// Linked to StockCountLocations through StockCountLocationID when the service fetches
        /// applied counts.
        /// </summary>
        public List<Brinofen.Inventory.BusinessObjects.CountWithCost> CountWithCosts { get; set; } = new List<Brinofen.Inventory.BusinessObjects.CountWithCost>();

        /// <summary>
        /// The repository hands out clones of these items, so edits to its results leave the stored
        /// items unchanged.
        /// </summary>
        public List<Brinofen.Inventory.BusinessObjects.StockCountEntityItem> StockCountEntityItems { get; set; } = new List<Brinofen.Inventory.BusinessObjects.StockCountEntityItem>();


        /// <summary>
        /// Deserializes a whole store from the file at path. A list whose element is missing from
        /// the file stays as the empty list from its initializer. A malformed file makes
        /// Deserialize throw, and the using block still closes the stream.
        /// </summary>
        public static DataStore Load(string path)
        {
            // The framework caches the generated serializer for this constructor overload, so
            // building one on each call does not regenerate it.
            XmlSerializer serializer = new XmlSerializer(typeof(DataStore));
            using (FileStream stream = File.OpenRead(path))
            {
                return (DataStore)serializer.Deserialize(stream);
            }
        }

        /// <summary>
        /// File.Create truncates an existing file at path before writing, or creates it if absent.
        /// </summary>
        public void Save(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataStore));
            using (FileStream stream = File.Create(path))
            {
                serializer.Serialize(stream, this);
            }
        }
    }
}

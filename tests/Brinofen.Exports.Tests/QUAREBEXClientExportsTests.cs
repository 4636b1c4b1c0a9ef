/*
 * Tests the QUAREBEX client export builders, which read rows from the static DataStore.Current and
 * return an XmlDocument for one store. Each test seeds a fresh store with NewStore and adds
 * matching rows alongside rows of another entity or another day. It then deserializes the result
 * with Read into the typed model and checks which rows came through and with what values. The rows
 * for entity 2 or other days expose the entity and date filters: any of them in the output fails
 * the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Brinofen.Administration.BusinessObjects.Export;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.CashManagement;
using Brinofen.Data.Core;
using Brinofen.Exports.ClientExports.QUAREBEX;
using Brinofen.Inventory.BusinessObjects.Custom.Export;
using Brinofen.QUAREBEX.BusinessObjects;
using Brinofen.WebServiceClient.QUAREBEXCashManagementService;
using Xunit;

namespace Brinofen.Exports.Tests
{
    using Configuration = Brinofen.BusinessObjects.Configuration;

    public class QUAREBEXClientExportsTests
    {
        /// <summary>
        /// Business day shared by all tests; the rows that must be filtered out sit one day before
        /// or after it.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 3, 5);

        private static T Read<T>(XmlDocument document)
        {
            // XmlNodeReader lets XmlSerializer read the in-memory document directly, without
            // writing it to a string first.
            return (T)new XmlSerializer(typeof(T)).Deserialize(new XmlNodeReader(document));
        }

        /// <summary>
        /// Replaces the shared DataStore, so rows from earlier tests never leak in; entity 1 is the
        /// store under test with number 0101, and entity 2 has no Entity row.
        /// </summary>
        private static void NewStore()
        {
            DataStore.Current = new DataStore();
            DataStore.Current.Entities.Add(new Entity { EntityID = 1, Entity = "Main Street", StoreNumber = "0101" });
        }

        private static string Line(string operation, string label, decimal amount)
        {
            // Builds an expected settlement line: the operation sign, the label right-aligned in
            // 35 characters, then the amount in the current culture's currency format, so it
            // matches the export's lines character for character.
            return string.Format("{0} {1,35} : {2:C}", operation, label, amount);
        }

        [Fact]
        public void ProductMixGivesPosAndManualLinesWithRefundsOnFirstLineOnly()
        {
            NewStore();
            var rows = DataStore.Current.ProductMixAdditionalInfos;
            // This row yields both lines for item 100: SoldCount, unit price and POSWasteCount go
            // to the POS line, OtherPromoCount and OtherWasteCount to the MANUAL line.
            rows.Add(new ProductMixAdditionalInfo { EntityID = 1, BusinessDate = Day, ItemCode = "100", Description = "Burger", SoldCount = 5, SoldUnitPrice = 3.5, POSWasteCount = 1, OtherPromoCount = 2, OtherWasteCount = 1 });
            // A second row for item 100 carries only refunds; its 2 lands on the item's first
            // (POS) line, and the MANUAL line keeps 0.
            rows.Add(new ProductMixAdditionalInfo { EntityID = 1, BusinessDate = Day, ItemCode = "100", Description = "Burger", RefundCount = 2 });
            rows.Add(new ProductMixAdditionalInfo { EntityID = 1, BusinessDate = Day, ItemCode = "200", Description = "Fries", SoldCount = 4, SoldUnitPrice = 1.25 });
            // Rows left out of the output: code "Undefined", the row with Brand set, item 400 with
            // every count zero, the next day's row and entity 2's row.
            rows.Add(new ProductMixAdditionalInfo { EntityID = 1, BusinessDate = Day, ItemCode = "Undefined", SoldCount = 9 });
            rows.Add(new ProductMixAdditionalInfo { EntityID = 1, BusinessDate = Day, ItemCode = "300", Brand = "Dwarf House", SoldCount = 9 });
            rows.Add(new ProductMixAdditionalInfo { EntityID = 1, BusinessDate = Day, ItemCode = "400" });
            // Item 700 has refunds but no sales and still gets a POS line, with RefundCount 3 and
            // SoldCount 0.
            rows.Add(new ProductMixAdditionalInfo { EntityID = 1, BusinessDate = Day, ItemCode = "700", Description = "Shake", SoldUnitPrice = 2, RefundCount = 3 });
            rows.Add(new ProductMixAdditionalInfo { EntityID = 1, BusinessDate = Day.AddDays(1), ItemCode = "500", SoldCount = 9 });
            rows.Add(new ProductMixAdditionalInfo { EntityID = 2, BusinessDate = Day, ItemCode = "600", SoldCount = 9 });

            var productMix = Read<ProductMixType>(ProductMix.Export(1, Day));

            Assert.Equal("0101", productMix.LocationNumber);
            Assert.Equal(Day, productMix.BusinessDate);
            var lines = productMix.ProductMixInfo;
            Assert.Equal(new[] { "100/POS", "100/MANUAL", "200/POS", "700/POS" }, lines.Select(l => l.ItemID + "/" + l.ItemSalesSource));
            Assert.Equal(new[] { "2", "0", "0", "3" }, lines.Select(l => l.RefundCount));
            Assert.Equal(new[] { "5", "0", "4", "0" }, lines.Select(l => l.SoldCount));
            Assert.Equal("1", lines[0].WasteCount);
            // Counts come back as strings while UnitPrice is a decimal, 3.5 from the stored double
            // 3.5.
            Assert.Equal(3.5m, lines[0].UnitPrice);
            Assert.Equal("2", lines[1].PromotionalCount);
            Assert.Equal("1", lines[1].WasteCount);
            Assert.Equal("Fries", lines[2].ItemDescription);
        }

        [Fact]
        public void ItemCostsGivesEachItemsFoodAndPaperCostOfTheDay()
        {
            NewStore();
            DataStore.Current.SalesItemCosts.Add(new SalesItemCost { EntityID = 1, BusinessDate = Day, ItemCode = "100", FoodCost = 1.12m, PaperCost = 0.08m });
            DataStore.Current.SalesItemCosts.Add(new SalesItemCost { EntityID = 1, BusinessDate = Day, ItemCode = "200", FoodCost = 0.40m, PaperCost = 0.05m });
            // The previous day's row and entity 2's row must not appear; food and paper costs pass
            // through unchanged.
            DataStore.Current.SalesItemCosts.Add(new SalesItemCost { EntityID = 1, BusinessDate = Day.AddDays(-1), ItemCode = "300", FoodCost = 9m });
            DataStore.Current.SalesItemCosts.Add(new SalesItemCost { EntityID = 2, BusinessDate = Day, ItemCode = "400", FoodCost = 9m });

            var itemCosts = Read<ItemCostsType>(ItemCosts.Export(1, Day));

            Assert.Equal("0101", itemCosts.LocationNumber);
            Assert.Equal(Day, itemCosts.EffectiveDate);
            Assert.Equal(new[] { ("100", 1.12m, 0.08m), ("200", 0.40m, 0.05m) }, itemCosts.MenuItems.Select(m => (m.ItemID, m.FoodCost, m.PaperCost)));
        }

        [Fact]
        public void FoodDonationGivesTheRowsOfTheApplyDate()
        {
            NewStore();
            // An ApplyDate of 22:00 on the business day still matches, so rows are matched on the
            // date alone; a row dated the next day doesn't match.
            DataStore.Current.FoodDonationExports.Add(new FoodDonationExport { EntityID = 1, StoreNumber = "0101", ItemCode = "100", ItemName = "Burger", Reason = "Donation", ApplyDate = Day.AddHours(22), Quantity = 6, Unit = "EA" });
            DataStore.Current.FoodDonationExports.Add(new FoodDonationExport { EntityID = 1, StoreNumber = "0101", ItemCode = "200", ItemName = "Nuggets", Reason = "Donation", ApplyDate = Day, Quantity = 2.5, Unit = "LB" });
            DataStore.Current.FoodDonationExports.Add(new FoodDonationExport { EntityID = 1, ItemCode = "300", ApplyDate = Day.AddDays(1), Quantity = 1 });
            DataStore.Current.FoodDonationExports.Add(new FoodDonationExport { EntityID = 2, ItemCode = "400", ApplyDate = Day, Quantity = 1 });

            var donations = Read<List<FoodDonationExport>>(FoodDonation.Export(1, Day));

            Assert.Equal(new[] { ("Burger", 6d, "EA"), ("Nuggets", 2.5d, "LB") }, donations.Select(d => (d.ItemName, d.Quantity, d.Unit)));
            // Every returned row carries store number 0101.
            Assert.All(donations, d => Assert.Equal("0101", d.StoreNumber));
        }

        [Fact]
        public void CashierSettlementAddsAndSubtractsLinkedFinancialGroupsInTheStoresLanguage()
        {
            NewStore();
            // The store's notification culture 3 maps to fr-CA, so labels come from the fr-CA
            // translations in section CashierSettlementExport.
            DataStore.Current.Entities[0].NotificationCultureID = 3;
            DataStore.Current.Cultures.Add(new Culture { CultureID = 3, Name = "fr-CA" });
            DataStore.Current.AutoNotifications.Add(new AutoNotification { NoticeType = AutoNotification.AutoNotificationType.CashierCloseComplete, EntityID = 1, CultureId = 3 });
            DataStore.Current.Translations.Add(new Translation { Culture = "fr-CA", Section = "CashierSettlementExport", Key = "CashierName", Text = "Caissier : {0}" });
            DataStore.Current.Translations.Add(new Translation { Culture = "fr-CA", Section = "CashierSettlementExport", Key = "CashierGrossPlusTax", Text = "Brut caissier (+taxe)" });
            DataStore.Current.Translations.Add(new Translation { Culture = "fr-CA", Section = "CashierSettlementExport", Key = "GiftCards", Text = "Cartes-cadeaux" });
            // Deposit 7 is operator 12's shift 2 close and is the one exported; deposit 8 is shift
            // 1 and must be ignored along with its linked amount of 50.
            DataStore.Current.TransactionCashDeposits.Add(new TransactionCashDeposit { TransactionCashDepositID = 7, EntityID = 1, BusinessDate = Day, DepositType = "Cashier Close", OperatorID = 12, ShiftNumber = 2, OperatorName = "Ann Lee", CashDeposit = 100, CheckDeposit = 20, Amt_Skims = 30, RegisterSales = 140, CashOver = -5 });
            DataStore.Current.TransactionCashDeposits.Add(new TransactionCashDeposit { TransactionCashDepositID = 8, EntityID = 1, BusinessDate = Day, DepositType = "Cashier Close", OperatorID = 12, ShiftNumber = 1, CashDeposit = 999 });
            DataStore.Current.FinancialLinkedGroups.Add(new FinancialLinkedGroups { TransactionCashDepositID = 7, FinancialType = FinancialType.Type.Closure, FgDescription = "Gift Cards", FgOperation = 0, Amount = 10 });
            DataStore.Current.FinancialLinkedGroups.Add(new FinancialLinkedGroups { TransactionCashDepositID = 7, FinancialType = FinancialType.Type.Closure, FgDescription = "Paid-Outs", FgOperation = 1, Amount = 25 });
            DataStore.Current.FinancialLinkedGroups.Add(new FinancialLinkedGroups { TransactionCashDepositID = 8, FinancialType = FinancialType.Type.Closure, FgDescription = "Other", FgOperation = 0, Amount = 50 });

            // Arguments are entity, business day, operator ID and shift number.
            var lines = Read<List<string>>(CashierSettlement.Export(1, Day, 12, 2));

            Assert.Contains("Caissier : Ann Lee", lines);
            // TotalDeposit = cash 100 + check 20 + skims 30 = 150; this label has no translation,
            // so the key itself is printed.
            Assert.Contains(Line("=", "TotalDeposit", 150m), lines);
            // FgOperation 0 adds and 1 subtracts. The description without its space or hyphen
            // serves as the translation key, so "Gift Cards" shows as "Cartes-cadeaux" and the
            // untranslated "Paid-Outs" shows as "PaidOuts".
            Assert.Contains(Line("+", "Cartes-cadeaux", 10m), lines);
            Assert.Contains(Line("-", "PaidOuts", 25m), lines);
            // The last three lines are gross 150 + 10 - 25 = 135, minus register sales of 140,
            // giving over/short of -5, which also equals the stored CashOver.
            Assert.Equal(Line("=", "Brut caissier (+taxe)", 135m), lines[lines.Count - 3]);
            Assert.Equal(Line("-", "SystemGrossPlusTax", 140m), lines[lines.Count - 2]);
            Assert.Equal(Line("=", "CashOverShort", -5m), lines[lines.Count - 1]);
        }

        [Fact]
        public void CashierSettlementWithoutSettlementRecordGivesTheMessage()
        {
            NewStore();

            var lines = Read<List<string>>(CashierSettlement.Export(1, Day, 12, 2));

            // With no deposit for the shift, the list holds only this untranslated message.
            Assert.Equal(new[] { "No Settlement Record for the cashier shift!" }, lines);
        }

        [Fact]
        public void OnAccountCustomersGivesActiveCustomersAndOffsiteLocations()
        {
            NewStore();
            // Only active customers of entity 1 are exported; the inactive one, the entity 2 one
            // and the one named "Systematic Cust - Outside Sls" are left out.
            DataStore.Current.Customers.Add(new Customer { Id = 41, EntityID = 1, CustomerName = "City School", CustomerStatus = Customer.ECustomerStatus.Active });
            DataStore.Current.Customers.Add(new Customer { Id = 42, EntityID = 1, CustomerName = "Old Client", CustomerStatus = Customer.ECustomerStatus.Inactive });
            DataStore.Current.Customers.Add(new Customer { Id = 43, EntityID = 1, CustomerName = "Systematic Cust - Outside Sls", CustomerStatus = Customer.ECustomerStatus.Active });
            DataStore.Current.Customers.Add(new Customer { Id = 44, EntityID = 2, CustomerName = "Other Store", CustomerStatus = Customer.ECustomerStatus.Active });
            // Active offsite locations of store 0101 are exported, and the inactive kiosk is not.
            DataStore.Current.OffsiteLocations.Add(new OffsiteSalesLocationExportData { InformAccountID = 501, StoreNumber = "0101", Name = "Stadium", Address1 = "1 Park Rd", City = "Springfield", State = "IL", ZipCode = "62701", Active = true });
            DataStore.Current.OffsiteLocations.Add(new OffsiteSalesLocationExportData { InformAccountID = 502, StoreNumber = "0101", Name = "Closed Kiosk", Active = false });

            var config = Read<ConfigDataType>(OnAccountCustomers.Export(1));

            var account = Assert.Single(config.InformAccounts);
            // Numeric IDs come back as strings, so 41 becomes "41".
            Assert.Equal("41", account.InformAccountID);
            Assert.Equal("City School", account.Name);
            var location = Assert.Single(config.OffsiteInformAccounts);
            Assert.Equal("501", location.OffsiteInformAccountId);
            Assert.Equal("Stadium, 1 Park Rd, Springfield, IL 62701", location.Name + ", " + location.Address1 + ", " + location.City + ", " + location.State + " " + location.Zip);
        }

        [Fact]
        public void PettyCashCategoriesLeaveOutTheCashVarianceAccount()
        {
            NewStore();
            // The store's CashVarianceGLAccount setting, 6900, names the account to leave out.
            DataStore.Current.Configurations.Add(new Configuration { Name = "CashVarianceGLAccount", EntityID = 1, Value = "6900" });
            // Accounts with EntityID 0 are included alongside the store's own, and a store account
            // with the same number replaces the shared one, so 6200 shows as "Repairs and Upkeep".
            DataStore.Current.GLAccounts.Add(new GLAccount { EntityID = 0, GLAccountNumber = "6100", GLAccountName = "Supplies" });
            DataStore.Current.GLAccounts.Add(new GLAccount { EntityID = 0, GLAccountNumber = "6200", GLAccountName = "Repairs" });
            DataStore.Current.GLAccounts.Add(new GLAccount { EntityID = 1, GLAccountNumber = "6200", GLAccountName = "Repairs and Upkeep" });
            DataStore.Current.GLAccounts.Add(new GLAccount { EntityID = 1, GLAccountNumber = "6900", GLAccountName = "Cash Variance" });
            DataStore.Current.GLAccounts.Add(new GLAccount { EntityID = 2, GLAccountNumber = "6300", GLAccountName = "Other Store" });

            var config = Read<ConfigDataType>(OnPettyCashCategories.Export(1));

            // The names are sorted before comparing, so output order is not checked; entity 2's
            // 6300 must not appear.
            Assert.Equal(new[] { "6100:Supplies", "6200:Repairs and Upkeep" }, config.InformPettyCashCategories.Select(c => c.Number + ":" + c.Name).OrderBy(x => x));
        }
    }
}

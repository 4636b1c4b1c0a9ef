/*
 * Builds one fixed day of store data in memory and checks the XML that CashDaySummary.Export
 * produces for it, reading elements in the QUAREBEX cash management namespace through XPath. Seed
 * replaces the shared DataStore.Current, so each test must seed first and then call Export, which
 * also rebuilds the namespace manager that the XPath helpers use. All returns element text in
 * document order, One requires exactly one match, and Dec parses the text as an XML decimal. Most
 * expected figures are sums or picks of the seeded rows, so changing one seeded value can shift
 * several assertions.
 */
using System;
using System.Linq;
using System.Xml;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.Cash;
using Brinofen.BusinessObjects.CashManagement;
using Brinofen.BusinessObjects.Sales;
using Brinofen.Data.Core;
using Brinofen.Exports.ClientExports.QUAREBEX;
using Brinofen.QUAREBEX.BusinessObjects;
using Xunit;

namespace Brinofen.Exports.Tests
{
    using Configuration = Brinofen.BusinessObjects.Configuration;

    public class CashDaySummaryTests
    {
        /// <summary>
        /// The entity that every seeded row and the export call use.
        /// </summary>
        private const long EntityId = 7;
        private static readonly DateTime Day = new DateTime(2024, 3, 5);
        /// <summary>
        /// Null until Export runs, so the XPath helpers can only be used after an export.
        /// </summary>
        private XmlNamespaceManager _ns;

        /// <summary>
        /// The flags choose the cases the tests vary. smartSafe sets the banking description that
        /// brings in the smart safe block, authorised decides what goes into the notes, and
        /// showRounding sets CashShowRounding to "1" or "0".
        /// </summary>
        private static void Seed(bool smartSafe, bool authorised, bool showRounding)
        {
            // Assigning a new store drops the rows of any earlier test. The assembly turns off
            // test parallelization, so tests never share this static store at the same time.
            var store = DataStore.Current = new DataStore();
            store.Entities.Add(new Entity { EntityID = EntityId, StoreNumber = "01234" });
            // The day opens at 05:00 and closes 29 hours later, at 05:00 the next calendar day (5
            // + 24).
            store.MxDays.Add(new MxDay { EntityID = EntityId, CalendarDay = Day, DayOpen = Day.AddHours(5), DayClose = Day.AddHours(29) });
            // Lists the GL codes treated as tips. The two 6100 petty cash rows below merge into
            // one Tip of 4 + 6 = 10.
            store.Configurations.Add(new Configuration { Name = "PosTipFormat", Value = "6100,6110" });
            store.Configurations.Add(new Configuration { Name = "PettyCashReimbursementGlCode", EntityID = EntityId, Value = "7300" });
            store.Configurations.Add(new Configuration { Name = "CashShowRounding", EntityID = EntityId, Value = showRounding ? "1" : "0" });
            store.BankingSettings.Add(new BankingSettings { EntityID = EntityId, Description = smartSafe ? "QUAREBEX Smart Safe" : "Standard" });
            // The comment contains XML special characters, and the Notes assertion expects them
            // escaped inside the element text.
            store.BankingCloses.Add(new BankingClose { EntityID = EntityId, BankingDate = Day, Authorised = authorised, Comments = "Short <5> & over" });
            store.BankingDepositInfos.Add(new BankingDepositInfo { EntityID = EntityId, BusinessDay = Day, Sequence = 1, Deposit = 500, Manager1 = "Ann", Deposited = true });
            store.BankingDepositInfos.Add(new BankingDepositInfo { EntityID = EntityId, BusinessDay = Day, Sequence = 2, Deposit = 250, Manager1 = "Bob", Deposited = true });
            // Sequence 3 is not marked Deposited and is left out, so the expected deposit amounts
            // are only 500 and 250.
            store.BankingDepositInfos.Add(new BankingDepositInfo { EntityID = EntityId, BusinessDay = Day, Sequence = 3, Deposit = 90, Manager1 = "Cy" });
            // Both deposit rows share BankingID 77. The smart safe figures add them up: bills
            // accepted 300 + 100 = 400, plus manual cash 20, checks 15 and ACH 9 from this row.
            store.BankingDeposits.Add(new BankingDeposit { EntityID = EntityId, BusinessDay = Day, BankingID = 77, AutoBillAmount = 300, ManualCashAmount = 20, ManualCheckAmount = 15, AchAmount = 9 });
            store.BankingDeposits.Add(new BankingDeposit { EntityID = EntityId, BusinessDay = Day, BankingID = 77, AutoBillAmount = 100 });
            store.BankingDepositAches.Add(new BankingDepositAch { EntityID = EntityId, BusinessDay = Day, VendorDescription = "Armored car", VendorAmount = 9 });
            // The type 4 movements give Custom1 10 + 2 = 12 and Custom2 5 + 3 = 8, expected as
            // ChangeFundSmartSafeDeposits and ChangeFundManualVaultDrops. Together they take 20
            // off the first smart safe deposit (500 - 20 = 480).
            store.FloatMovements.Add(new FloatMovement { EntityID = EntityId, BusinessDay = Day, MovementType = 4, Custom1 = 10, Custom2 = 5 });
            store.FloatMovements.Add(new FloatMovement { EntityID = EntityId, BusinessDay = Day, MovementType = 4, Custom1 = 2, Custom2 = 3 });
            // The type 5 movements add up to ChangeFundReceived 40 + 60 = 100.
            store.FloatMovements.Add(new FloatMovement { EntityID = EntityId, BusinessDay = Day, MovementType = 5, Amount = 40 });
            store.FloatMovements.Add(new FloatMovement { EntityID = EntityId, BusinessDay = Day, MovementType = 5, Amount = 60 });
            // The float counts sum to 200, which is expected both as ClosingChangeFundAmount and
            // as ChangeFundClosingTotalCounted.
            store.BankingFloatCounts.Add(new BankingFloatCount { EntityID = EntityId, BusinessDay = Day, Amount = 150 });
            store.BankingFloatCounts.Add(new BankingFloatCount { EntityID = EntityId, BusinessDay = Day, Amount = 50 });

            // Alice's first shift carries the correction and rounding figures: corrections after
            // total count 1 + 2 = 3, amount 5 + 7 = 12, and rounding 0.03.
            store.CashierShiftSales.Add(new CashierShiftSales { EntityID = EntityId, BusinessDay = Day, CashierID = 11, CashierName = "Alice", ShiftNumber = 1, RegisterSales = 1000, TransactionCount = 40,
                PaidInsCount = 3, PaidInsAmount = 60, DrawerPickupsAmount = 300, CancelAfterTotalCount = 1, CancelAfterTotalAmount = 5, CancelAfterTenderCount = 2, CancelAfterTenderAmount = 7, CashRoundedTotalAmount = 0.03m });
            store.CashierShiftSales.Add(new CashierShiftSales { EntityID = EntityId, BusinessDay = Day, CashierID = 11, CashierName = "Alice", ShiftNumber = 2, RegisterSales = 400, TransactionCount = 12 });
            store.CashierShiftSales.Add(new CashierShiftSales { EntityID = EntityId, BusinessDay = Day, CashierID = 12, CashierName = "Bert", ShiftNumber = 1, RegisterSales = 600, TransactionCount = 20 });
            // This row is for the previous day and must not appear. That leaves cashiers 11 and 12
            // and three shift rows in the expected output.
            store.CashierShiftSales.Add(new CashierShiftSales { EntityID = EntityId, BusinessDay = Day.AddDays(-1), CashierID = 13, CashierName = "Yesterday", ShiftNumber = 1 });

            // Adds a petty cash row on Alice's first shift. Only the id, type, GL code, amount and
            // comment vary between rows.
            Action<long, int, string, decimal, string> pettyCash = (id, type, gl, amount, comments) => store.TransactionPettyCashes.Add(new TransactionPettyCash {
                TransactionpettyCashId = id, EntityId = EntityId, BusinessDay = Day, ClerkID = 11, ClerkIDName = "Alice", CashierID = 11, CashierName = "Alice", ShiftNumber = 1,
                PettyCashTypeID = type, GLAccountNumber = gl, GLAccountName = "GL " + gl, TotalAmount = amount, TotalCount = 1, Comments = comments });
            pettyCash(20, 2, "6100", 4, "tip");
            pettyCash(23, 2, "6100", 6, "tip");
            // GL 7300 matches PettyCashReimbursementGlCode. The two reimbursement lines (12 and 8)
            // attach to this row through TransactionPettyCashId 21.
            pettyCash(21, 3, "7300", 20, "Office supplies");
            // On-account payment 501 points at row 22, so the 4000 detail carries PaymentID 501.
            pettyCash(22, 1, "4000", 50, "Account payment");
            store.PettyCashReimbursements.Add(new PettyCashReimbursement { TransactionPettyCashId = 21, Department = new PettyCashDepartment { DepartmentType = "FOH" }, Subject = new PettyCashSubject { SubjectCode = "S1" }, Description = "Pens", Amount = 12 });
            store.PettyCashReimbursements.Add(new PettyCashReimbursement { TransactionPettyCashId = 21, Department = new PettyCashDepartment { DepartmentType = "BOH" }, Subject = new PettyCashSubject { SubjectCode = "S2" }, Description = "Tape", Amount = 8 });

            store.Customers.Add(new Customer { Id = 300, EntityID = EntityId, CustomerName = "Acme", CustomerStatus = Customer.ECustomerStatus.Active });
            // A tax exempt outside sale of 120 for customer Acme. Its SaleType is expected as
            // OUTSIDE-TAXEXEMPT, and POS id 9001 becomes its TransactionID. Its employee discount
            // of 3 plus the 4 on row 1003 gives EmployeeMeals count 2 and amount 7.
            store.TransactionSummaries.Add(new TransactionSummary { Id = 1001, EntityID = EntityId, BusinessDay = Day, POSTransactionID = 9001, ClerkID = 11, ShiftNumber = "1",
                ServiceType = TransactionSummary.PosServiceType.Outside, TaxExempt = true, GrossSales = 120, EmployeeDiscountAmount = 3 });
            // Carries the check payment through control info 600 and has no on-account sale of its
            // own.
            store.TransactionSummaries.Add(new TransactionSummary { Id = 1002, EntityID = EntityId, BusinessDay = Day, POSTransactionID = 9002, ClerkID = 11, ShiftNumber = "1" });
            // The two on-demand DD rows form one OnDemandDetails: count 2, net sales 20 + 30 = 50,
            // and net tax 1.5 + 2 = 3.5, which is taken from GSTAmount and not from Tax.
            store.TransactionSummaries.Add(new TransactionSummary { Id = 1003, EntityID = EntityId, BusinessDay = Day, ClerkID = 12, ShiftNumber = "1", ServiceType = TransactionSummary.PosServiceType.OnDemand,
                OtherInfo1 = "DD", NetSales = 20, GSTAmount = 1.5m, Tax = 1, EmployeeDiscountAmount = 4 });
            store.TransactionSummaries.Add(new TransactionSummary { Id = 1004, EntityID = EntityId, BusinessDay = Day, ClerkID = 12, ShiftNumber = "1", ServiceType = TransactionSummary.PosServiceType.OnDemand,
                OtherInfo1 = "DD", NetSales = 30, GSTAmount = 2, Tax = 1 });
            // Links customer 300 to transaction 1001, which is clerk 11 shift 1, so customer sales
            // are expected only under Alice's first shift.
            store.OnAccountSales.Add(new OnAccountSale { Id = 400, EntityID = EntityId, CustomerId = 300, TransactionSummaryId = 1001, Description = "Lunch", InvoiceNumber = "INV-1" });
            store.OnAccountTransactionControlInfos.Add(new OnAccountTransactionControlInfo { Id = 600, TransactionSummaryId = 1002, PaymentTypeText = "Check", ControlInfoAmount = 50 });
            // Payment 501 applies 50 to sale 400, so its allocation points back to transaction
            // 9001.
            store.OnAccountSalePayments.Add(new OnAccountSalePayment { Id = 501, OnAccountSaleId = 400, TransactionControlInfoId = 600, AppliedAmount = 50, CheckNumber = "1234",
                CreatedTimestamp = Day.AddHours(14.5), TransactionPettyCashId = 22 });

            // The TaxReportCategory rows sum into the TOTAL line: amounts 100 + 50 = 150 as
            // NetSales and counts 10.25 + 5 = 15.25 as NetTax. The TaxExemptSales row becomes the
            // EXEMPT line with 120.
            store.TransactionControlInfos.Add(new TransactionControlInfo { EntityID = EntityId, BusinessDay = Day, ControlInfo = "TaxReportCategory", OtherInfo1 = "STATE", OtherInfo2 = "Food", ControlInfoCount = 10.25m, ControlInfoAmount = 100 });
            store.TransactionControlInfos.Add(new TransactionControlInfo { EntityID = EntityId, BusinessDay = Day, ControlInfo = "TaxReportCategory", OtherInfo1 = "STATE", OtherInfo2 = "Food", ControlInfoCount = 5, ControlInfoAmount = 50 });
            store.TransactionControlInfos.Add(new TransactionControlInfo { EntityID = EntityId, BusinessDay = Day, ControlInfo = "TaxExemptSales", OtherInfo1 = "STATE", OtherInfo2 = "Food", ControlInfoCount = 1, ControlInfoAmount = 120 });
        }

        /// <summary>
        /// Runs the export for the seeded day and maps prefix q to its element namespace, because
        /// unprefixed XPath names would not match namespaced elements.
        /// </summary>
        private XmlDocument Export()
        {
            var doc = CashDaySummary.Export(EntityId, Day);
            _ns = new XmlNamespaceManager(doc.NameTable);
            _ns.AddNamespace("q", "http://quarebex.com/CashManagementService");
            return doc;
        }

        private string[] All(XmlNode node, string path)
        {
            return node.SelectNodes(path, _ns).Cast<XmlNode>().Select(n => n.InnerText).ToArray();
        }

        /// <summary>
        /// Single throws when the path matches no node or more than one, so One also checks
        /// uniqueness.
        /// </summary>
        private string One(XmlNode node, string path)
        {
            return All(node, path).Single();
        }

        /// <summary>
        /// XmlConvert parses the invariant XML number format, whatever the thread culture.
        /// </summary>
        private decimal Dec(XmlNode node, string path)
        {
            return XmlConvert.ToDecimal(One(node, path));
        }

        [Fact]
        public void DayFiguresComeFromTheStoreRows()
        {
            Seed(false, true, false);
            var doc = Export();

            Assert.Equal("01234", One(doc, "/q:CashDaySummaryType/q:LocationNumber"));
            Assert.Equal("2024-03-05", One(doc, "/q:CashDaySummaryType/q:BusinessDate"));
            // The element text itself holds the entity forms, so the notes were escaped before
            // being placed in the element.
            Assert.Equal("Short &lt;5&gt; &amp; over", One(doc, "/q:CashDaySummaryType/q:Notes"));
            Assert.Equal(new[] { "500", "250" }, All(doc, "//q:BankInfo/q:DepositDetailInfo/q:DepositAmount"));
            Assert.Equal(new[] { "1", "2" }, All(doc, "//q:BankInfo/q:DepositDetailInfo/q:DepositNumber"));
            Assert.Equal("Ann", All(doc, "//q:BankInfo/q:DepositDetailInfo/q:DepositorName")[0]);
            // smartSafe is false here, so no safe block is expected.
            Assert.Empty(All(doc, "//q:SmartSafeDepositDetailInfo"));

            Assert.Equal(new[] { "11", "12" }, All(doc, "//q:CashierInfo/q:CashierDetailInfo/q:POSOperatorID"));
            Assert.Equal(new[] { "1", "2" }, All(doc, "//q:CashierDetailInfo[q:Name='Alice']/q:ShiftSalesDetailInfo/q:ShiftNumber"));
            var shift = doc.SelectSingleNode("//q:CashierDetailInfo[q:Name='Alice']/q:ShiftSalesDetailInfo[q:ShiftNumber='1']", _ns);
            Assert.Equal(1000m, Dec(shift, "q:RegisterSales"));
            Assert.Equal("40", One(shift, "q:TransactionCount"));
            Assert.Equal("3", One(shift, "q:CorrectionsAfterTotal/q:Count"));
            Assert.Equal(12m, Dec(shift, "q:CorrectionsAfterTotal/q:Amount"));
            Assert.Equal("2", One(shift, "q:PaidIns/q:Count"));
            // CashShowRounding is "0", so no Rounding element is written, not even for the shift
            // with 0.03.
            Assert.Empty(All(doc, "//q:Rounding"));

            var customer = shift.SelectSingleNode("q:CustomerSales", _ns);
            Assert.Equal("300", One(customer, "q:CustomerNumber"));
            // Active status is written as A.
            Assert.Equal("A", One(customer, "q:StatusCode"));
            Assert.Equal("OUTSIDE-TAXEXEMPT", One(customer, "q:CustomerSale/q:SaleType"));
            Assert.Equal("9001", One(customer, "q:CustomerSale/q:TransactionID"));
            Assert.Equal(120m, Dec(customer, "q:CustomerSale/q:SalesAmount"));
            Assert.Equal("501", One(customer, "q:CustomerPayment/q:PaymentID"));
            Assert.Equal("CHECK", One(customer, "q:CustomerPayment/q:PaymentType"));
            Assert.Equal(50m, Dec(customer, "q:CustomerPayment/q:TotalPaymentAmount"));
            Assert.Equal("9001", One(customer, "q:CustomerPayment/q:PaymentAllocation/q:TransactionID"));
            Assert.Equal(50m, Dec(customer, "q:CustomerPayment/q:PaymentAllocation/q:PaymentAmount"));
            // Shift 2 and Bert have no on-account rows, so neither has a CustomerSales element.
            Assert.Empty(All(doc, "//q:ShiftSalesDetailInfo[q:ShiftNumber='2']/q:CustomerSales | //q:CashierDetailInfo[q:Name='Bert']//q:CustomerSales"));

            // The details come out in the order 7300, 4000, then the merged tip code 6100.
            Assert.Equal(new[] { "7300", "4000", "6100" }, All(shift, "q:PaidInPaidOutDetails/q:GLAccountID"));
            Assert.Equal(20m, Dec(shift, "q:PaidInPaidOutDetails[q:GLAccountID='7300']/q:PettyCash"));
            Assert.Equal(new[] { "12", "8" }, All(shift, "q:PaidInPaidOutDetails[q:GLAccountID='7300']/q:ReimbursementDetails/q:ReimbursementAmount"));
            Assert.Equal("S1", All(shift, "q:PaidInPaidOutDetails[q:GLAccountID='7300']/q:ReimbursementDetails/q:SubjectID")[0]);
            Assert.Equal("501", One(shift, "q:PaidInPaidOutDetails[q:GLAccountID='4000']/q:PaymentID"));
            Assert.Equal(10m, Dec(shift, "q:PaidInPaidOutDetails[q:GLAccountID='6100']/q:Tip"));

            Assert.Equal("2", One(doc, "//q:OtherCashInfo/q:EmployeeMeals/q:Count"));
            Assert.Equal(7m, Dec(doc, "//q:OtherCashInfo/q:EmployeeMeals/q:Amount"));
            Assert.Equal("DD", One(doc, "//q:OtherCashInfo/q:OnDemand/q:OnDemandDetails/q:DigitalChannelId"));
            Assert.Equal("2", One(doc, "//q:OnDemandDetails/q:TransactionCount"));
            Assert.Equal(50m, Dec(doc, "//q:OnDemandDetails/q:NetSales"));
            Assert.Equal(3.5m, Dec(doc, "//q:OnDemandDetails/q:NetTax"));
            Assert.Equal(200m, Dec(doc, "//q:OtherCashInfo/q:ClosingChangeFundAmount"));

            Assert.Equal(new[] { "TOTAL", "EXEMPT" }, All(doc, "//q:SalesTaxInfo/q:SalesTaxDetailInfo/q:TaxType"));
            // TotalSalesAmount holds the OtherInfo1 text STATE, not a number.
            Assert.Equal("STATE", One(doc, "//q:SalesTaxDetailInfo[q:TaxType='TOTAL']/q:TotalSalesAmount"));
            Assert.Equal(150m, Dec(doc, "//q:SalesTaxDetailInfo[q:TaxType='TOTAL']/q:NetSales"));
            Assert.Equal(15.25m, Dec(doc, "//q:SalesTaxDetailInfo[q:TaxType='TOTAL']/q:NetTax"));
            // following-sibling picks the NetSales next to TaxExemptAmount inside the EXEMPT line.
            Assert.Equal(120m, Dec(doc, "//q:SalesTaxDetailInfo[q:TaxType='EXEMPT']/q:TaxExemptAmount/following-sibling::q:NetSales"));
        }

        [Fact]
        public void CreditAppliedWithoutItsCreditPaymentInTheShiftStillExports()
        {
            Seed(false, true, false);
            DataStore store = DataStore.Current;
            // Marking control info 600 as credit-created, together with the CustomerCreditApplied
            // event of 5, raises payment 501 from 50 to 55.
            store.OnAccountTransactionControlInfos.Single().IsCreditCreated = true;
            store.CustomerOnAccountBalanceEvents.Add(new CustomerOnAccountBalanceEvent { CustomerId = 300, TransactionControlInfoId = 600, Type = OnAccountBalanceEventType.CustomerCreditApplied, AppliedAmount = 5 });
            // A customer credit on Alice's shift 1 with control info 700 adds a second payment, id
            // 700 with 8, even though no on-account payment row exists for it.
            store.CustomerCredits.Add(new Brinofen.QUAREBEX.BusinessObjects.Reporting.CustomerCredit { EntityID = EntityId, BusinessDay = Day, CustomerId = 300, CustomerName = "Acme",
                TransactionControlInfoId = 700, ClerkId = 11, CurrentShiftNumber = 1, ControlInfo = "OPShift Collected Sale Cash", AppliedAmount = 8 });
            var doc = Export();

            var customer = doc.SelectSingleNode("//q:CashierDetailInfo[q:Name='Alice']/q:ShiftSalesDetailInfo[q:ShiftNumber='1']/q:CustomerSales", _ns);
            Assert.Equal(new[] { "501", "700" }, All(customer, "q:CustomerPayment/q:PaymentID"));
            Assert.Equal(new[] { 55m, 8m }, All(customer, "q:CustomerPayment/q:TotalPaymentAmount").Select(XmlConvert.ToDecimal));
        }

        [Fact]
        public void SmartSafeDepositsLessChangeFundMovements()
        {
            Seed(true, true, false);
            var doc = Export();

            // Deposit 1 drops from 500 to 480 by the 20 of type 4 movements, while deposit 2 stays
            // at 250.
            Assert.Equal(new[] { "480", "250" }, All(doc, "//q:BankInfo/q:DepositDetailInfo/q:DepositAmount"));
            var safe = doc.SelectSingleNode("//q:BankInfo/q:SmartSafeDepositDetailInfo", _ns);
            Assert.Equal(100m, Dec(safe, "q:ChangeFundReceived"));
            Assert.Equal(200m, Dec(safe, "q:ChangeFundClosingTotalCounted"));
            Assert.Equal(400m, Dec(safe, "q:BillsAcceptedBySafe"));
            Assert.Equal(20m, Dec(safe, "q:ManualVaultDropCash"));
            Assert.Equal(15m, Dec(safe, "q:ManualVaultDropChecks"));
            Assert.Equal(9m, Dec(safe, "q:ACH3rdParty"));
            Assert.Equal(8m, Dec(safe, "q:ChangeFundManualVaultDrops"));
            Assert.Equal(12m, Dec(safe, "q:ChangeFundSmartSafeDeposits"));
            Assert.Equal(300m, Dec(safe, "q:MoniesToBeDeposited"));
            // The ACH detail takes the vendor description of the ACH row.
            Assert.Equal("Armored car", One(doc, "//q:BankInfo/q:ACH3rdPartyDetail/q:ACH3rdPartyDetailInfo/q:Third_Party_ACH_Detail"));
        }

        [Fact]
        public void UnauthorisedCloseAndRoundingSetting()
        {
            Seed(false, false, true);
            var doc = Export();

            // With Authorised false, the notes read Not Authorized instead of the close comments.
            Assert.Equal("Not Authorized", One(doc, "/q:CashDaySummaryType/q:Notes"));
            // There is one Rounding per shift row of the day: Alice shift 1 gives 0.03, and Alice
            // shift 2 and Bert give 0.
            Assert.Equal(new[] { "0.03", "0", "0" }, All(doc, "//q:ShiftSalesDetailInfo/q:Rounding/q:Amount"));
        }
    }
}

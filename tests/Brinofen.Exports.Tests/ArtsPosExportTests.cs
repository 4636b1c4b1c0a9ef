/*
 * Tests for ArtsPosExport, which turns one entity's business day of sales, payments, discounts and
 * control rows into an ARTS POSLog XML document. Each test replaces DataStore.Current and seeds
 * entity 1 with a trading day, currency and configuration through Seed. It then adds rows with the
 * Item, Payment and Transaction helpers, runs the export and walks the result with LINQ to XML in
 * the ARTS namespace. Configuration rows switch on features such as item-level tax, control
 * transactions and speed of service, and IoC registration lets one test swap in a failing
 * sales-item service.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.MxEnums;
using Brinofen.BusinessObjects.Reporting.Exports;
using Brinofen.BusinessObjects.Sales;
using Brinofen.BusinessObjects.Utilities;
using Brinofen.Common;
using Brinofen.Data.Core;
using Brinofen.Exports.Arts;
using Brinofen.Services.Interfaces.Reporting.Exports;
using Xunit;

namespace Brinofen.Exports.Tests
{
    using Configuration = Brinofen.BusinessObjects.Configuration;

    public class ArtsPosExportTests
    {
        /// <summary>
        /// Every expected ARTS element name is built from this namespace.
        /// </summary>
        private static readonly XNamespace A = "http://www.nrf-arts.org/IXRetail/namespace/";
        /// <summary>
        /// The single business day that every seeded row uses; its MxDay runs from 06:00 to 02:00
        /// the next morning, 26 hours after midnight.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 3, 1);

        private static void Seed(params string[] settings)
        {
            DataStore store = DataStore.Current;
            store.Entities.Add(new Entity { EntityID = 1, StoreNumber = "1001" });
            store.MxDays.Add(new MxDay { EntityID = 1, CalendarDay = Day, DayOpen = Day.AddHours(6), DayClose = Day.AddHours(26) });
            store.CurrencyInfos.Add(new CurrencyInfo { EntityID = 1, CurrencyCode = "USD" });
            // ArtsPosLogTax is always Sales, which the first test reads back as the TaxType
            // attribute.
            store.Configurations.Add(new Configuration { Name = "ArtsPosLogTax", Value = "Sales" });
            foreach (string setting in settings)
            {
                // Each extra setting is written as Name=Value; text after a second '=' is dropped,
                // and a setting with no '=' throws.
                store.Configurations.Add(new Configuration { Name = setting.Split('=')[0], Value = setting.Split('=')[1] });
            }
        }

        /// <summary>
        /// Tax is implied by the two amounts: incl 9.90 and excl 9.00 give 0.90. TaxRate is fixed
        /// at 10, and SalesItemID and ItemCode are derived from the id.
        /// </summary>
        private static ArtsPosSalesItem Item(long id, long transactionId, string description, int quantity, decimal incl, decimal excl)
        {
            var item = new ArtsPosSalesItem
            {
                TransactionSalesItemID = id, SystemTransactionID = transactionId, EntityID = 1, SalesItemID = 500 + id, ItemCode = "I" + id,
                Description = description, Quantity = quantity, Sales_Incl_GST = incl, Sales_Excl_GST = excl, TaxRate = 10, TaxDescription = "GST"
            };
            DataStore.Current.ArtsPosSalesItems.Add(item);
            return item;
        }

        private static void Payment(long id, long transactionId, string code, string description, decimal amount)
        {
            // Only the code Cash gets PaymentTypeID 1; every other code gets 2.
            DataStore.Current.TransactionPayments.Add(new TransactionPayment { TransactionPaymentID = id, TransactionSummaryID = transactionId, PaymentTypeID = code == "Cash" ? 1 : 2, Code = code, Description = description, Amount = amount });
        }

        /// <summary>
        /// Totals are summed from the items already in the store, so a transaction's items must be
        /// added before it. For transaction 101 in the first test: incl 9.90+0+0+1.10 = 11.00, excl
        /// 9.00+1.00 = 10.00, GST 1.00.
        /// </summary>
        private static ArtsTransactionSummary Transaction(long id, long posId, double hour, string refundCode = "")
        {
            var items = DataStore.Current.ArtsPosSalesItems.Where(i => i.SystemTransactionID == id).ToList();
            var summary = new ArtsTransactionSummary
            {
                TransactionSummaryID = id, EntityID = 1, POSTransactionID = posId, BusinessDay = Day, TransactionDate = Day.AddHours(hour),
                TransactionCount = 1, TransactionVersion = 1, RegisterNumber = 2, ClerkIDName = "12, Alice", RefundCode = refundCode, OtherInfo3 = posId.ToString(),
                Sales_Incl_GST_EXCL = items.Sum(i => i.Sales_Incl_GST), Sales_Excl_GST_EXCL = items.Sum(i => i.Sales_Excl_GST),
                GSTAmount = items.Sum(i => i.Sales_Incl_GST - i.Sales_Excl_GST)
            };
            DataStore.Current.ArtsTransactionSummaries.Add(summary);
            return summary;
        }

        private static XElement Parse(XmlDocument document)
        {
            // Round-trips the XmlDocument through its text so the assertions can use LINQ to XML.
            return XDocument.Parse(document.OuterXml).Root;
        }

        private static decimal D(XElement element)
        {
            // Invariant culture keeps decimal parsing independent of the machine's culture
            // settings.
            return decimal.Parse(element.Value, CultureInfo.InvariantCulture);
        }

        private static XElement[] Sales(XElement transaction)
        {
            // Only Sale elements directly under a LineItem are returned; a combo's member sales
            // sit under Combo/Member and are not counted.
            return transaction.Descendants(A + "LineItem").Elements(A + "Sale").ToArray();
        }

        [Fact]
        public void DayWithTwoSalesExportsLineItemsTenderTaxDiscountAndBatch()
        {
            DataStore.Current = new DataStore();
            Seed("ArtsPosLogItemLevelTax=1");
            // Meal is a combo parent (ParentID and ChildID both 1), Burger and Fries are its
            // unpriced members with child ids 2 and 3, and Extra cheese is a modifier of child 2.
            var meal = Item(1, 101, "Meal", 1, 9.90m, 9.00m);
            meal.ParentID = 1;
            meal.ChildID = 1;
            var burger = Item(2, 101, "Burger", 1, 0m, 0m);
            burger.ParentID = 1;
            burger.ChildID = 2;
            var fries = Item(3, 101, "Fries", 1, 0m, 0m);
            fries.ParentID = 1;
            fries.ChildID = 3;
            var cheese = Item(4, 101, "Extra cheese", 1, 1.10m, 1.00m);
            cheese.ModifierParentID = 2;
            cheese.ModifierId = 4;
            var first = Transaction(101, 5001, 10);
            first.ClerkID = 12;
            // Tendering 20 with -9 change should merge into one cash tender: amount 20, applied to
            // bill 11, change 9.
            Payment(1, 101, "Cash", "Cash", 20m);
            Payment(2, 101, "Cash", "Cash", -9m);
            // Two burgers at 8.80 with a 1.00 staff discount, so the regular unit price is
            // expected as (8.80 + 1) / 2 = 4.90.
            Item(5, 102, "Burger", 2, 8.80m, 8.00m);
            var second = Transaction(102, 5002, 11);
            // Only the first transaction sets ClerkID, yet the second still expects WorkerID 34,
            // the number ahead of the comma in its ClerkIDName.
            second.ClerkIDName = "34, Bob";
            Payment(3, 102, "CreditDebit", "Visa", 8.80m);
            // The discount is tied to sales item 5 and carries its authoriser, which is expected
            // back as the ApproverID.
            DataStore.Current.TransactionDiscounts.Add(new TransactionDiscount { TransactionDiscountID = 1, TransactionSummaryID = 102, TransactionSalesItemID = 5, Amount = 1m, Description = "Staff", AuthoriserID = 77, AuthoriserName = "Mia" });

            XElement posLog = Parse(ArtsPosExport.GetArtsForExport(1, Day));

            Assert.Equal(A + "POSLog", posLog.Name);
            XElement[] transactions = posLog.Elements(A + "Transaction").ToArray();
            Assert.Equal(new[] { "5001", "5002" }, transactions.Select(t => t.Element(A + "SequenceNumber").Value));
            Assert.Equal("USD", transactions[0].Element(A + "CurrencyCode").Value);
            Assert.Equal(new[] { "12", "34" }, transactions.Select(t => t.Element(A + "OperatorID").Attribute("WorkerID").Value));

            XElement[] firstSales = Sales(transactions[0]);
            Assert.Equal(2, firstSales.Length);
            XElement combo = firstSales[0];
            Assert.Equal(new[] { "Burger", "Fries" }, combo.Element(A + "Combo").Elements(A + "Member").Select(m => m.Element(A + "Sale").Element(A + "Description").Value));
            // With item-level tax on, the combo's own Tax amount is the meal's 0.90.
            Assert.Equal(meal.Sales_Incl_GST - meal.Sales_Excl_GST, D(combo.Element(A + "Tax").Element(A + "Amount")));
            XElement modifier = firstSales[1];
            Assert.Equal("2", modifier.Element(A + "ItemLink").Value);
            Assert.Equal("AddsTo", modifier.Element(A + "Modification").Attribute("Action").Value);

            XElement cash = transactions[0].Descendants(A + "Tender").Single();
            Assert.Equal("Cash", cash.Attribute("TenderType").Value);
            Assert.Equal(20m, D(cash.Element(A + "Amount")));
            Assert.Equal(11m, D(cash.Element(A + "AmountAppliedToBill")));
            Assert.Equal(9m, D(cash.Element(A + "TenderChange").Element(A + "Amount")));
            XElement tax = transactions[0].Descendants(A + "LineItem").Elements(A + "Tax").Single();
            Assert.Equal("Sales", tax.Attribute("TaxType").Value);
            // The transaction-level tax equals GSTAmount 1.00, and the totals equal 11.00 gross
            // and 10.00 net.
            Assert.Equal(first.GSTAmount, D(tax.Element(A + "Amount")));
            XElement[] totals = transactions[0].Descendants(A + "Total").ToArray();
            Assert.Equal(first.Sales_Incl_GST_EXCL, D(totals.Single(t => t.Attribute("TotalType").Value == "TransactionGrossAmount")));
            Assert.Equal(first.Sales_Excl_GST_EXCL, D(totals.Single(t => t.Attribute("TotalType").Value == "TransactionNetAmount")));

            XElement discounted = Sales(transactions[1]).Single();
            Assert.Equal((8.80m + 1m) / 2, D(discounted.Element(A + "RegularSalesUnitPrice")));
            Assert.Equal(1m, D(discounted.Element(A + "ExtendedDiscountAmount")));
            XElement modifierPrice = discounted.Element(A + "RetailPriceModifier");
            Assert.Equal(1m, D(modifierPrice.Element(A + "Amount")));
            XElement approver = modifierPrice.Element(A + "OperatorBypassApproval").Element(A + "ApproverID");
            Assert.Equal("77", approver.Attribute("WorkerID").Value);
            Assert.Equal("Mia", approver.Attribute("OperatorName").Value);
            Assert.Equal("Visa", transactions[1].Descendants(A + "Tender").Single().Attribute("SubTenderType").Value);

            XElement summary = posLog.Element(A + "Batch").Element(A + "ActivitySummary");
            Assert.Equal("2", summary.Element(A + "TransactionCount").Value);
            // The batch adds both transactions, 11.00 + 8.80 = 19.80, and reports the cash PayIn
            // as the tendered 20, not the 11 applied.
            Assert.Equal(first.Sales_Incl_GST_EXCL + second.Sales_Incl_GST_EXCL, D(summary.Element(A + "TransactionAmount")));
            XElement[] tenderTotals = summary.Elements(A + "TenderTotals").ToArray();
            Assert.Equal(new[] { "Cash", "CreditDebit" }, tenderTotals.Select(t => t.Attribute("TenderType").Value));
            Assert.Equal(new[] { 20m, 8.80m }, tenderTotals.Select(t => D(t.Element(A + "PayIn").Element(A + "Amount"))));
        }

        [Fact]
        public void VoidCarriesItsTransactionLinkAndRefundIsPostVoided()
        {
            DataStore.Current = new DataStore();
            Seed();
            Item(1, 201, "Burger", -1, -5.50m, -5.00m);
            // A void points back at POS transaction 5001 and must carry that TransactionLink with
            // status Voided.
            Transaction(201, 5003, 10, "Void").ParentPOSTransactionId = 5001;
            Payment(1, 201, "Cash", "Cash", -5.50m);
            Item(2, 202, "Burger", -1, -5.50m, -5.00m);
            // A refund is exported as PostVoided with no link, and its negative-quantity sale gets
            // an ExtendedAmount with Action Subtract.
            Transaction(202, 5004, 11, "Refund");
            Payment(2, 202, "Cash", "Cash", -5.50m);

            XElement[] retail = Parse(ArtsPosExport.GetArtsForExport(1, Day)).Descendants(A + "RetailTransaction").ToArray();

            Assert.Equal("Voided", retail[0].Attribute("TransactionStatus").Value);
            Assert.Equal("5001", retail[0].Element(A + "TransactionLink").Element(A + "SequenceNumber").Value);
            Assert.Equal("PostVoided", retail[1].Attribute("TransactionStatus").Value);
            Assert.Null(retail[1].Element(A + "TransactionLink"));
            Assert.Equal("Subtract", Sales(retail[1]).Single().Element(A + "ExtendedAmount").Attribute("Action").Value);
        }

        [Fact]
        public void HighWatermarkSecondCallExportsOnlyNewTransactions()
        {
            DataStore.Current = new DataStore();
            Seed();
            Item(1, 101, "Burger", 1, 5.50m, 5.00m);
            Transaction(101, 5001, 10);
            // Both calls use noon as the local time and XSLT manager 7.
            DateTime localTime = Day.AddHours(12);

            XElement firstExport = Parse(ArtsPosExport.GetArtsForExportWithHighWatermark(1, Day, 7, localTime));
            Item(2, 102, "Fries", 1, 3.30m, 3.00m);
            Transaction(102, 5002, 11.5);
            Item(3, 103, "Shake", 1, 4.40m, 4.00m);
            Transaction(103, 5003, 13);
            // By the second call, 101 was already exported and 103 at 13:00 is later than noon, so
            // only 5002 is expected.
            XElement secondExport = Parse(ArtsPosExport.GetArtsForExportWithHighWatermark(1, Day, 7, localTime));

            Assert.Equal(new[] { "5001" }, firstExport.Elements(A + "Transaction").Select(t => t.Element(A + "SequenceNumber").Value));
            Assert.Equal(new[] { "5002" }, secondExport.Elements(A + "Transaction").Select(t => t.Element(A + "SequenceNumber").Value));
            // The stored watermark is the TransactionSummaryID of the last exported transaction,
            // 102, not its POS id.
            Assert.Equal(102, DataStore.Current.XSLTManagerHighWatermarks.Single(w => w.XSLTManagerID == 7 && w.EntityID == 1).HighWatermark);
        }

        [Fact]
        public void PickupAndSpeedOfServiceAreExportedWhenSwitchedOn()
        {
            DataStore.Current = new DataStore();
            // Both switches are on: control transactions such as pickups, and speed-of-service
            // events.
            Seed("ArtsExportControlTransaction=1", "ArtsExportSOS=1");
            Item(1, 101, "Burger", 1, 5.50m, 5.00m);
            Transaction(101, 5001, 10).TransactionVersion = 2;
            // Row 102 reuses POS id 5001 with count 0 and version -1, and the SOS event is
            // attached to it.
            ArtsTransactionSummary original = Transaction(102, 5001, 10);
            original.TransactionCount = 0;
            original.TransactionVersion = -1;
            DataStore.Current.ArtsSpeedOfServices.Add(new ArtsSpeedOfService { TransactionSummaryID = 102, ServiceEvent = "OrderTaken", ServiceTime = Day.AddHours(10), ClerkID = 12, ClerkName = "12, Alice" });
            // A pickup has POS id 0 and a negative amount; the export is expected to write it as a
            // TenderPickup of positive 150 with ReasonCode Pickup.
            ArtsTransactionSummary pickup = Transaction(103, 0, 10.5);
            pickup.ControlTransaction = "Pickup";
            pickup.ReportGroup = "DrawerPull";
            pickup.Sales_Incl_GST_EXCL = -150m;
            Item(2, 104, "Fries", 1, 3.30m, 3.00m);
            Transaction(104, 5002, 11);

            XElement posLog = Parse(ArtsPosExport.GetArtsForExport(1, Day));

            // SOS events use the separate MxExtensions namespace, and OperatorName keeps only the
            // name after the comma in the clerk name.
            XElement sosEvent = posLog.Descendants(XNamespace.Get("MxExtensions") + "SOSEvent").Single();
            Assert.Equal("OrderTaken", sosEvent.Attribute("SOSType").Value);
            Assert.Equal("Alice", sosEvent.Elements().Single().Attribute("OperatorName").Value);
            XElement tenderPickup = posLog.Descendants(A + "TenderPickup").Single();
            Assert.Equal(150m, D(tenderPickup.Element(A + "Totals").Element(A + "Amount")));
            Assert.Equal("Pickup", tenderPickup.Element(A + "ReasonCode").Value);
            // Four summaries were added, yet the batch count is expected to be 2.
            Assert.Equal("2", posLog.Element(A + "Batch").Element(A + "ActivitySummary").Element(A + "TransactionCount").Value);
        }

        [Fact]
        public void NoBusinessDayGivesEmptyPOSLog()
        {
            DataStore.Current = new DataStore();
            Seed();
            Item(1, 101, "Burger", 1, 5.50m, 5.00m);
            Transaction(101, 5001, 10);

            // The day after Day has no MxDay, and the export is expected to return a POSLog root
            // with no children.
            XElement posLog = Parse(ArtsPosExport.GetArtsForExport(1, Day.AddDays(1)));

            Assert.Equal(A + "POSLog", posLog.Name);
            Assert.Empty(posLog.Elements());
        }

        /// <summary>
        /// Throws on every call, so any export step that loads sales items fails.
        /// </summary>
        private class FailingSalesItemService : IArtsTransactionSalesItemService
        {
            public ArtsPosSalesItemList GetPosSalesItemByEntityIDTransactionSummaryID(long transactionSummaryID, long entityID, DateTime transactionDate, long exportEntityID, long accSystemID)
            {
                throw new InvalidOperationException("sales items unavailable");
            }
        }

        [Fact]
        public void FailingServiceGivesNullAuditsAndSetsWatermarkBack()
        {
            DataStore.Current = new DataStore();
            // IoC is reset before and after the run so the failing service cannot leak into other
            // tests.
            IoC.Reset();
            Seed();
            // Transactions 101 and 102 have no items; the failure comes from the registered
            // service, not from the data.
            Transaction(101, 5001, 10);
            Transaction(102, 5002, 11);
            IoC.Register<IArtsTransactionSalesItemService>(new FailingSalesItemService());
            try
            {
                // On failure the export returns null rather than throwing.
                Assert.Null(ArtsPosExport.GetArtsForExportWithHighWatermark(1, Day, 7, Day.AddHours(12)));
            }
            finally
            {
                IoC.Reset();
            }

            Assert.Contains(DataStore.Current.AuditItems, a => a.LogMessage.Contains("Exception occurred during ARTS export processing") && a.LogMessage.Contains("sales items unavailable"));
            // The watermark ends at 100, one below 101, the first transaction of this run, and a
            // simple notification is raised for task 7, the XSLT manager id passed in.
            Assert.Equal(100, DataStore.Current.XSLTManagerHighWatermarks.Single().HighWatermark);
            AutoNotificationMessage notification = DataStore.Current.AutoNotificationMessages.Single();
            Assert.Equal(AutoNotification.AutoNotificationType.SimpleNotification, notification.NoticeType);
            Assert.Equal(7, notification.TaskID);
        }

        [Fact]
        public void ArtsEnumsMapBothWays()
        {
            foreach (PosServiceType serviceType in new[] { PosServiceType.ToGo, PosServiceType.Pickup, PosServiceType.Delivery, PosServiceType.DineIn, PosServiceType.DriveThru, PosServiceType.Catering })
            {
                // Each of these six service types must survive the trip to an ARTS destination
                // type and back.
                Assert.Equal(serviceType, ArtsEnums.MapToPosServiceType(ArtsEnums.MapToArtsDestinationType(serviceType)));
            }
            Assert.Equal(ArtsDestinationTypes.DriveThru, ArtsEnums.MapToArtsDestinationType(PosServiceType.DriveThru));
            // These mappings are not round trips: None goes to Other, Patio maps back to None, and
            // the status text Cancelled with two l's maps to Canceled.
            Assert.Equal(ArtsDestinationTypes.Other, ArtsEnums.MapToArtsDestinationType(PosServiceType.None));
            Assert.Equal(PosServiceType.None, ArtsEnums.MapToPosServiceType(ArtsDestinationTypes.Patio));
            Assert.Equal(ArtsTaxTypes.VAT, ArtsEnums.MapToArtsTaxType("VAT"));
            Assert.Equal(ArtsTransactionStatus.Canceled, ArtsEnums.MapToArtsTransactionStatus("Cancelled"));
            Assert.Equal(ArtsTransactionStatus.PostVoided, ArtsEnums.MapToArtsTransactionStatus("PostVoided"));
        }
    }
}

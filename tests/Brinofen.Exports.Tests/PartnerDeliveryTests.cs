/*
 * Tests the partner delivery exports end to end against a live HTTP stub. Each test writes an
 * export file to a temp path, starts a Python stub server through PartnerStub and calls
 * DeliveryFile with the stub's URL. It then asks the stub for the requests it recorded and checks
 * their status, path, headers and body. The stub records every request it receives, refused ones
 * included, as JSON objects with status, path, authorization, soapAction and body fields. Each
 * test replaces the static DataStore.Current first, because the exports read their data from that
 * shared instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;
using Brinofen.Exports.ExportsDelivery.QUAREBEX;
using Brinofen.Financial.BusinessObjects;
using Brinofen.Inventory.BusinessObjects;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Exports.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own temp file, and Dispose
    /// deletes it after the test even when an assertion fails.
    /// </summary>
    public class PartnerDeliveryTests : IDisposable
    {
        /// <summary>
        /// SOAP 1.1 envelope namespace, used to find the Body element of recorded SOAP requests.
        /// </summary>
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        /// <summary>
        /// Namespace of the inventory cost elements inside the month-end SOAP bodies.
        /// </summary>
        private static readonly XNamespace InventoryCost = "http://quarebex.com/InventoryCostService";

        private readonly string _file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void GenericBasicAuthenticationExport_PostsTheFileAsJsonWithBasicAuthentication()
        {
            DataStore.Current = new DataStore();
            // The XML export file must arrive as JSON: element names become property names, and
            // the store number stays the string "0042" with its leading zeros.
            File.WriteAllText(_file, "<ImpactingEvent><StoreNumber>0042</StoreNumber><EventName>Parade</EventName></ImpactingEvent>");

            using (PartnerStub partner = new PartnerStub("brinofen", "s3cret"))
            {
                // The stub was started with the same user and password passed here, so it answers
                // 200, and the expected header is Basic followed by the Base64 of user:password.
                new GenericBasicAuthenticationExport().DeliveryFile(7, _file, partner.Url + "api/events", null, "P1", "brinofen", "s3cret", "0042");

                JObject request = (JObject)partner.Requests().Single();
                Assert.Equal(200, (int)request["status"]);
                Assert.Equal("/api/events", (string)request["path"]);
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("brinofen:s3cret")), (string)request["authorization"]);
                Assert.True(JToken.DeepEquals(JObject.Parse("{\"ImpactingEvent\":{\"StoreNumber\":\"0042\",\"EventName\":\"Parade\"}}"),
                    JToken.Parse((string)request["body"])));
            }
        }

        [Fact]
        public void ItemAllocationExport_WrongPasswordIsRefusedAndTheDeliveryThrows()
        {
            DataStore.Current = new DataStore();
            File.WriteAllText(_file, "<ArrayOfItemAllocationExportData><ItemAllocationExportData><StoreNumber>0042</StoreNumber>"
                + "<ItemCode>101</ItemCode><Quantity>4</Quantity></ItemAllocationExportData></ArrayOfItemAllocationExportData>");

            using (PartnerStub partner = new PartnerStub("brinofen", "s3cret"))
            {
                HttpRequestException ex = Assert.Throws<HttpRequestException>(() =>
                    new ItemAllocationExport().DeliveryFile(7, _file, partner.Url + "api/allocations", null, "P1", "brinofen", "wrong", "0042"));

                Assert.Equal(System.Net.HttpStatusCode.Unauthorized, ex.StatusCode);
                JObject request = (JObject)partner.Requests().Single();
                Assert.Equal(401, (int)request["status"]);
                // A list of allocations is sent as a JSON array, and Quantity arrives as a number
                // that reads as 4.0.
                JToken item = JArray.Parse((string)request["body"]).Single();
                Assert.Equal("101", (string)item["ItemCode"]);
                Assert.Equal(4.0, (double)item["Quantity"]);
            }
        }

        [Fact]
        public void CashDaySummaryExport_CallsExportCashDaySummarySecure()
        {
            DataStore.Current = new DataStore();
            File.WriteAllText(_file, "<CashDaySummaryType xmlns=\"http://quarebex.com/CashManagementService\">"
                + "<LocationNumber>0042</LocationNumber><BusinessDate>2024-03-05</BusinessDate></CashDaySummaryType>");

            // Without credentials the stub accepts every request.
            using (PartnerStub partner = new PartnerStub(null, null))
            {
                new CashDaySummaryExport().DeliveryFile(7, _file, partner.Url + "CashManagementService.svc", null, "P1", null, null, "0042");

                JObject request = (JObject)partner.Requests().Single();
                Assert.EndsWith("/ExportCashDaySummarySecure", (string)request["soapAction"]);
                // The SOAP Body must hold exactly one operation element,
                // ExportCashDaySummarySecure in the cash management namespace, wrapping a single
                // child that carries the file's content.
                XElement operation = XDocument.Parse((string)request["body"]).Root.Element(Soap + "Body").Elements().Single();
                Assert.Equal(XName.Get("ExportCashDaySummarySecure", "http://quarebex.com/CashManagementService"), operation.Name);
                Assert.Single(operation.Elements());
                Assert.Contains("<LocationNumber>0042</LocationNumber>", (string)request["body"]);
            }
        }

        [Fact]
        public void MonthEndExport_SendsTheInventoryCostSummaryAndItemCountDetails()
        {
            DataStore.Current = new DataStore();
            // Only entity 7's rows counted on 2024-03-31 should be sent; the February row and the
            // entity 8 row show that rows are filtered by entity and month.
            DataStore.Current.Entities.Add(new Entity { EntityID = 7, StoreNumber = "0042" });
            DataStore.Current.InventoryItemDetails.Add(Item(7, new DateTime(2024, 3, 31), "101", "Food", 2.5m, 10m, 25.004m));
            DataStore.Current.InventoryItemDetails.Add(Item(7, new DateTime(2024, 3, 31), "102", "Food", 1m, 10m, 10m));
            DataStore.Current.InventoryItemDetails.Add(Item(7, new DateTime(2024, 3, 31), "201", "Paper", 0.5m, 6.666m, 3.333m));
            DataStore.Current.InventoryItemDetails.Add(Item(7, new DateTime(2024, 2, 29), "101", "Food", 2.5m, 99m, 247.5m));
            DataStore.Current.InventoryItemDetails.Add(Item(8, new DateTime(2024, 3, 31), "101", "Food", 2.5m, 99m, 247.5m));
            using (FileStream stream = File.Create(_file))
            {
                // The month-end file is a serialized MarkMonthEndExport whose ApplicablePeriod of
                // 2024-03-01 selects March; the count date 2024-03-31 comes from the stored rows.
                new XmlSerializer(typeof(MarkMonthEndExport)).Serialize(stream, new MarkMonthEndExport { ApplicablePeriod = new DateTime(2024, 3, 1) });
            }

            using (PartnerStub partner = new PartnerStub(null, null))
            {
                new MonthEndExport().DeliveryFile(7, _file, partner.Url + "InventoryCostService.svc", null, "P1", null, null, "0042");

                JToken[] requests = partner.Requests().ToArray();
                // Exactly two SOAP calls go out, the summary first and then the details.
                Assert.Equal(2, requests.Length);
                Assert.EndsWith("/ImportInventoryCostSummary", (string)requests[0]["soapAction"]);
                Assert.EndsWith("/ImportInventoryCostDetails", (string)requests[1]["soapAction"]);

                XElement summary = Operation(requests[0]).Elements().Single();
                Assert.Equal("0042", (string)summary.Element(InventoryCost + "LocationNumber"));
                Assert.Equal("2024-03-01", (string)summary.Element(InventoryCost + "BusinessPeriod"));
                // Per inventory type: Food = 25.004 + 10 = 35.004, sent as "35.00"; Paper = 3.333,
                // sent as "3.33"; amounts carry two decimals.
                Assert.Equal(new[] { "Food=35.00", "Paper=3.33" }, summary.Elements(InventoryCost + "InventoryTypeCostSummary")
                    .Select(s => (string)s.Element(InventoryCost + "InventoryType") + "=" + (string)s.Element(InventoryCost + "InventoryCostAmount")));

                XElement details = Operation(requests[1]).Elements().Single();
                Assert.Equal("2024-03-31", (string)details.Element(InventoryCost + "ItemCountDate"));
                XElement[] counts = details.Elements(InventoryCost + "ItemCountDetail").ToArray();
                Assert.Equal(new[] { "101", "102", "201" }, counts.Select(c => (string)c.Element(InventoryCost + "InventoryItemID")));
                Assert.Equal("25.00", (string)counts[0].Element(InventoryCost + "ExtendedCost"));
                // AtomicCurrentCost is extension over closing count, 25.004 / 10 = 2.5004, not the
                // stored unit cost of 2.5, while ExtendedCost is the same extension rounded to
                // "25.00".
                Assert.Equal(2.5004, (double)counts[0].Element(InventoryCost + "AtomicCurrentCost"));
                // ItemCount carries the closing count unrounded, 6.666.
                Assert.Equal(6.666, (double)counts[2].Element(InventoryCost + "ItemCount"));
            }
            // Audit entries are written against the delivering entity, and this one delivery must
            // leave exactly four InventoryCostExport entries.
            Assert.Equal(4, DataStore.Current.AuditItems.Count(a => a.Event == AuditItem.AuditEvent.InventoryCostExport && a.UserEntityID == 7));
        }

        [Fact]
        public void MonthEndExport_FailsWhenEveryAttemptFails()
        {
            DataStore.Current = new DataStore();
            DataStore.Current.Entities.Add(new Entity { EntityID = 7, StoreNumber = "0042" });
            // Item code "A101" is not numeric: the delivery throws FormatException after the
            // summary call has gone out, so the stub records just that one request.
            DataStore.Current.InventoryItemDetails.Add(Item(7, new DateTime(2024, 3, 31), "A101", "Food", 2.5m, 10m, 25m));
            using (FileStream stream = File.Create(_file))
            {
                new XmlSerializer(typeof(MarkMonthEndExport)).Serialize(stream, new MarkMonthEndExport { ApplicablePeriod = new DateTime(2024, 3, 1) });
            }

            using (PartnerStub partner = new PartnerStub(null, null))
            {
                Assert.Throws<FormatException>(() => new MonthEndExport().DeliveryFile(7, _file, partner.Url + "InventoryCostService.svc", null, "P1", null, null, "0042"));
                Assert.EndsWith("/ImportInventoryCostSummary", (string)partner.Requests().Single()["soapAction"]);
            }
            // This stub requires credentials but DeliveryFile gets none, so every request is
            // refused; the count of four recorded requests pins down how many attempts are made
            // before the exception surfaces.
            using (PartnerStub partner = new PartnerStub("brinofen", "s3cret"))
            {
                Assert.ThrowsAny<Exception>(() => new MonthEndExport().DeliveryFile(7, _file, partner.Url + "InventoryCostService.svc", null, "P1", null, null, "0042"));
                Assert.Equal(4, partner.Requests().Count);
            }
        }

        [Fact]
        public void MonthEndExport_GetItemCountData_UnknownStoreIsAnInvalidStoreNumber()
        {
            DataStore.Current = new DataStore();
            DataStore.Current.Entities.Add(new Entity { EntityID = 7, StoreNumber = "0042" });

            // An unknown store number yields a result whose Message is "Invalid Store Number."
            // instead of an exception.
            Assert.Equal("Invalid Store Number.", new MonthEndExport().GetItemCountData("9999", new DateTime(2024, 3, 1)).Message);
        }

        /// <summary>
        /// Builds a stored inventory count row; IntroductionDate lies before every count date used
        /// in these tests.
        /// </summary>
        private static InventoryItemDetails Item(long entityID, DateTime countDate, string itemCode, string inventoryType, decimal unitCost, decimal closingCount, decimal extension)
        {
            return new InventoryItemDetails
            {
                EntityID = entityID, CountDate = countDate, ItemCode = itemCode, InventoryType = inventoryType,
                InventoryUnitCost = unitCost, ClosingCount = closingCount, Extension = extension, IntroductionDate = new DateTime(2023, 1, 1)
            };
        }

        /// <summary>
        /// Returns the single operation element under the SOAP Body of a recorded request.
        /// </summary>
        private static XElement Operation(JToken request)
        {
            return XDocument.Parse((string)request["body"]).Root.Element(Soap + "Body").Elements().Single();
        }

        /// <summary>
        /// Runs stubs/partner_stub.py as a child python3 process for the length of one using block,
        /// so python3 must be on the PATH.
        /// </summary>
        internal sealed class PartnerStub : IDisposable
        {
            /// <summary>
            /// One HttpClient is shared by all stubs and is used only to read back the recorded
            /// requests.
            /// </summary>
            private static readonly HttpClient Client = new HttpClient();
            private readonly Process _process;

            public PartnerStub(string user, string password)
            {
                DirectoryInfo root = new DirectoryInfo(AppContext.BaseDirectory);
                // Walks up from the test output folder to the first ancestor that holds
                // stubs/partner_stub.py, so the script is found wherever the build output lands.
                while (!File.Exists(Path.Combine(root.FullName, "stubs", "partner_stub.py")))
                {
                    root = root.Parent;
                }
                ProcessStartInfo start = new ProcessStartInfo("python3") { RedirectStandardOutput = true, UseShellExecute = false };
                start.ArgumentList.Add(Path.Combine(root.FullName, "stubs", "partner_stub.py"));
                start.ArgumentList.Add("--port");
                // Port 0 lets the operating system pick a free port, so stubs don't clash; the
                // stub reports the chosen address on its first output line.
                start.ArgumentList.Add("0");
                // Without a user, the stub starts with no credential flags.
                if (user != null)
                {
                    start.ArgumentList.Add("--user");
                    start.ArgumentList.Add(user);
                    start.ArgumentList.Add("--password");
                    start.ArgumentList.Add(password);
                }
                _process = Process.Start(start);
                // Blocks until the stub prints its first line.
                string line = _process.StandardOutput.ReadLine();
                Url = line.Substring(line.IndexOf("http://", StringComparison.Ordinal));
            }

            public string Url { get; private set; }

            public JArray Requests()
            {
                // Synchronously fetches the stub's requests endpoint; tests call this after the
                // delivery has returned or thrown.
                return JArray.Parse(Client.GetStringAsync(Url + "requests").GetAwaiter().GetResult());
            }

            public void Dispose()
            {
                // Kills the whole process tree and waits for it to exit, so the stub is gone
                // before the next test starts.
                _process.Kill(true);
                _process.WaitForExit();
                _process.Dispose();
            }
        }
    }
}

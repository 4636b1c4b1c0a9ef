/*
 * Drives the exports queue end to end. A bank close event creates a queue export row and an MSMQ
 * message on queue 9, and ExecuteExport runs the export, its XSLT and its delivery, retrying with
 * a growing delay on failure. Each test replaces DataStore.Current and seeds first. Seed drains
 * the queue, then links entity 1 through zone 5 to task 7 and XSLT definition 3. Receive empties
 * the queue and returns what was in it, which the tests use to see whether a message was sent.
 * MissingExport names a type that cannot be found, so its export fails when run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Messaging;
using System.Xml.Linq;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.AttributeGroups;
using Brinofen.BusinessObjects.BaseSystem.Rules;
using Brinofen.BusinessObjects.Enums;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.Common;
using Brinofen.Data.Core;
using Brinofen.Exports.Interfaces;
using Brinofen.Services.BaseSystem.Queues;
using Brinofen.Services.Interfaces;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Exports.Tests
{
    public class ExportsQueueTests
    {
        private const int QueueNumber = 9;
        private const long EntityId = 1;
        private static readonly DateTime BusinessDay = new DateTime(2024, 3, 15);

        /// <summary>
        /// Copies the export's root element under a new Export root, which the first test checks
        /// for.
        /// </summary>
        private const string WrapXslt = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
            "<xsl:template match=\"/\"><Export><xsl:copy-of select=\"/*\"/></Export></xsl:template></xsl:stylesheet>";

        private static XSLTExportTask Seed(XSLTManager definition)
        {
            // Draining first removes messages left on the same queue by earlier tests.
            Receive();
            DataStore.Current.Entities.Add(new Entity { EntityID = EntityId, Entity = "Store One", StoreNumber = "0101" });
            DataStore.Current.EntityZones.Add(new EntityZone { ZoneID = 5, EntityID = EntityId });
            // The task fires on CLOSEBANK, runs on queue 9 and allows two retries with a 60 second
            // base interval.
            XSLTExportTask task = new XSLTExportTask
            {
                TaskNameId = 7,
                QueueMessageType = (short)EventDrivenType.CLOSEBANK,
                RunOnQueueNumber = QueueNumber,
                QueueMessagePriority = (int)MessagePriority.Normal,
                QueueMessageRetry = 2,
                QueueMessageRetryInterval = 60
            };
            DataStore.Current.XSLTExportTasks.Add(task);
            // The task reaches entity 1 only through zone 5, which the entity also belongs to.
            DataStore.Current.XSLTExportTaskZones.Add(new XSLTExportTaskZone { TaskNameId = 7, ZoneID = 5 });
            definition.XSLTManagerID = 3;
            DataStore.Current.XSLTManagers.Add(definition);
            DataStore.Current.XSLTExportTaskDetails.Add(new XSLTExportTaskDetail { TaskNameId = 7, XSLTManagerID = 3 });
            return task;
        }

        private static XSLTManager MissingExport()
        {
            return new XSLTManager { Name = "Missing", ExportType = "Brinofen.Exports.NoSuchExport", ExportMethod = "Export" };
        }

        private static List<XSLTQueueExport> Receive()
        {
            List<XSLTQueueExport> received = new List<XSLTQueueExport>();
            using (MessageQueue queue = new MessageQueue(ExportMessage.GetQueuePath(QueueNumber)))
            {
                // The formatter has to know XSLTQueueExport to deserialize the message bodies.
                queue.Formatter = new XmlMessageFormatter(new[] { typeof(XSLTQueueExport) });
                // Loops until the queue is empty, taking one message per pass.
                while (queue.GetAllMessages().Length > 0)
                {
                    received.Add((XSLTQueueExport)queue.Receive().Body);
                }
            }
            return received;
        }

        private static void RaiseBankClose()
        {
            // Raises bank close for entity 1 on 15 March 2024, the day used in the expected file
            // name and date ranges.
            IoC.Resolve<IExportsQueue>().SendQueueMessage((short)EventDrivenType.CLOSEBANK, EntityId, BusinessDay);
        }

        [Fact]
        public void BankCloseQueuesOneMessageThatExportsDeliversAndCompletes()
        {
            DataStore.Current = new DataStore();
            string folder = Path.Combine(Path.GetTempPath(), "exportsqueue-" + Guid.NewGuid());
            using (PartnerDeliveryTests.PartnerStub partner = new PartnerDeliveryTests.PartnerStub("brinofen", "secret"))
            {
                // A real export type and method with HTTP basic delivery to the partner stub. The
                // file name gets store number 0101 and the business day, giving
                // POSLog_0101_20240315.xml.
                Seed(new XSLTManager
                {
                    Name = "ARTS POSLog",
                    ExportType = "Brinofen.Exports.Arts.ArtsPosExport",
                    ExportMethod = "GetArtsForExport",
                    XSLT = WrapXslt,
                    OutputFolder = folder,
                    FileName = "POSLog_{0}_{1:yyyyMMdd}.xml",
                    DeliveryType = "Brinofen.Exports.ExportsDelivery.QUAREBEX.GenericBasicAuthenticationExport",
                    EndpointAddress = partner.Url + "poslog",
                    Username = "brinofen",
                    Password = "secret"
                });

                RaiseBankClose();
                XSLTQueueExport message = Assert.Single(Receive());
                // ExecuteExport returns true on success and leaves the row Complete with an empty
                // comment.
                Assert.True(IoC.Resolve<IExportsQueue>().ExecuteExport(message, new SilentTaskController(), QueueNumber));

                XSLTQueueExport row = Assert.Single(DataStore.Current.XSLTQueueExports);
                Assert.Equal(string.Empty, row.Comment);
                Assert.Equal((short)QueueExportStatus.Complete, row.Status);
                XElement root = XDocument.Load(Path.Combine(folder, "POSLog_0101_20240315.xml")).Root;
                Assert.Equal("Export", root.Name.LocalName);
                Assert.StartsWith("POSLog", root.Elements().Single().Name.LocalName);
                // The stub records exactly one request, to /poslog, whose body holds the POSLog
                // XML.
                JToken request = Assert.Single(partner.Requests());
                Assert.Equal("/poslog", (string)request["path"]);
                Assert.Contains("POSLog", (string)request["body"]);
            }
        }

        [Fact]
        public void FailingExportWaitsWithDoublingBackOffThenFailsAfterLastRetry()
        {
            DataStore.Current = new DataStore();
            Seed(MissingExport());
            IExportsQueue exportsQueue = IoC.Resolve<IExportsQueue>();
            RaiseBankClose();
            XSLTQueueExport message = Assert.Single(Receive());

            DateTime before = DateTime.Now;
            // First failure: status Waiting, RetryCount 1, a comment naming the missing type, and
            // the next attempt 60 seconds out. The range brackets the time of the call.
            Assert.True(exportsQueue.ExecuteExport(message, new SilentTaskController(), QueueNumber));
            XSLTQueueExport row = Assert.Single(DataStore.Current.XSLTQueueExports);
            Assert.Equal((short)QueueExportStatus.Waiting, row.Status);
            Assert.Equal(1, row.RetryCount);
            Assert.Contains("Brinofen.Exports.NoSuchExport", row.Comment);
            Assert.InRange(row.TimeToExport, before.AddSeconds(60), DateTime.Now.AddSeconds(60));

            before = DateTime.Now;
            // The second failure doubles the wait to 120 seconds.
            Assert.True(exportsQueue.ExecuteExport(row, new SilentTaskController(), QueueNumber));
            Assert.Equal((short)QueueExportStatus.Waiting, row.Status);
            Assert.Equal(2, row.RetryCount);
            Assert.InRange(row.TimeToExport, before.AddSeconds(120), DateTime.Now.AddSeconds(120));

            // With RetryCount at the limit of 2, the third failure returns false and marks the row
            // Failed.
            Assert.False(exportsQueue.ExecuteExport(row, new SilentTaskController(), QueueNumber));
            Assert.Equal((short)QueueExportStatus.Failed, Assert.Single(DataStore.Current.XSLTQueueExports).Status);
        }

        [Fact]
        public void FailedValidationBeforeQueueingSkipsTheMessageAndAuditsTheBankClose()
        {
            DataStore.Current = new DataStore();
            XSLTExportTask task = Seed(MissingExport());
            // The day closes tomorrow, so the Daily rule fails.
            DataStore.Current.MxDays.Add(new MxDay { EntityID = EntityId, CalendarDay = BusinessDay, DayOpen = BusinessDay.AddHours(6), DayClose = DateTime.Now.AddDays(1) });
            DataStore.Current.RuleGroupDefinitions.Add(new RuleGroupDefinition { Module = RuleModule.Exports, Name = "DailyExportValidationRuleGroup", ClassName = "Brinofen.Exports.ExportRules.KFCUK.DailyExportValidationRuleGroup" });
            task.ValidateExportRule = true;
            // Validation runs before any row or message is created. The failure shows up as a
            // single audit item instead.
            task.PerformValidationBeforeQueueMessageCreated = true;
            task.ExportRuleName = "DailyExportValidationRuleGroup";

            RaiseBankClose();

            Assert.Empty(DataStore.Current.XSLTQueueExports);
            Assert.Empty(Receive());
            Assert.Contains("Business day is not closed yet", Assert.Single(DataStore.Current.AuditItems).LogMessage);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void OverwritePushesTheWaitingMessageBackInsteadOfAddingOne(bool periodRange)
        {
            DataStore.Current = new DataStore();
            XSLTExportTask task = Seed(MissingExport());
            if (periodRange)
            {
                DataStore.Current.Periods.Add(new Period { sFiscalYear = 2024, MonthNo = 3, iPeriodBegin_dt = new DateTime(2024, 3, 11), iPeriodEnd_dt = new DateTime(2024, 3, 24) });
                task.ExportDateRangeType = (short)ExportDateRange.PreviousPeriod;
            }
            task.OverwriteQueueMessage = true;
            // The 300 second delay keeps the row Waiting instead of sending it at once.
            task.QueueMessageDelay = 300;
            RaiseBankClose();
            XSLTQueueExport waiting = Assert.Single(DataStore.Current.XSLTQueueExports);
            Assert.Equal((short)QueueExportStatus.Waiting, waiting.Status);
            // Moved close to due, so the later push back can be measured.
            waiting.TimeToExport = DateTime.Now.AddSeconds(10);

            RaiseBankClose();

            // The second event updates the same row, moves TimeToExport about 300 seconds out, and
            // sends nothing.
            Assert.Same(waiting, Assert.Single(DataStore.Current.XSLTQueueExports));
            Assert.True(waiting.TimeToExport > DateTime.Now.AddSeconds(290));
            Assert.Empty(Receive());
        }

        [Fact]
        public void ProcessDelayMessageSendsAWaitingMessageThatIsDue()
        {
            DataStore.Current = new DataStore();
            XSLTExportTask task = Seed(MissingExport());
            task.QueueMessageDelay = 300;
            IExportsQueue exportsQueue = IoC.Resolve<IExportsQueue>();
            RaiseBankClose();
            XSLTQueueExport row = Assert.Single(DataStore.Current.XSLTQueueExports);
            // The row is not due yet, so nothing is sent.
            exportsQueue.ProcessDelayMessage();
            Assert.Empty(Receive());

            row.TimeToExport = DateTime.Now.AddSeconds(-1);
            // This row points at task 99, which does not exist. Inserted first, it is marked
            // Failed, while the due row behind it is still sent and set to Pending.
            XSLTQueueExport orphan = new XSLTQueueExport { XSLTQueueExportID = 50, XSLTExportTaskID = 99, EntityID = EntityId, Status = (short)QueueExportStatus.Waiting, TimeToExport = row.TimeToExport };
            DataStore.Current.XSLTQueueExports.Insert(0, orphan);
            exportsQueue.ProcessDelayMessage();

            Assert.Equal((short)QueueExportStatus.Failed, orphan.Status);
            Assert.Equal((short)QueueExportStatus.Pending, row.Status);
            Assert.Equal(row.XSLTQueueExportID, Assert.Single(Receive()).XSLTQueueExportID);
        }

        [Fact]
        public void GetExportDateRangeGivesThePeriodAndTheFiscalMonthOfTheDate()
        {
            DataStore.Current = new DataStore();
            DataStore.Current.Periods.Add(new Period { sFiscalYear = 2024, MonthNo = 3, iPeriodBegin_dt = new DateTime(2024, 2, 26), iPeriodEnd_dt = new DateTime(2024, 3, 10) });
            DataStore.Current.Periods.Add(new Period { sFiscalYear = 2024, MonthNo = 3, iPeriodBegin_dt = new DateTime(2024, 3, 11), iPeriodEnd_dt = new DateTime(2024, 3, 24) });
            DataStore.Current.Periods.Add(new Period { sFiscalYear = 2024, MonthNo = 4, iPeriodBegin_dt = new DateTime(2024, 3, 25), iPeriodEnd_dt = new DateTime(2024, 4, 7) });
            DateTime date = new DateTime(2024, 3, 20);
            DateTime businessDay = DateTime.MinValue, startDate = DateTime.MinValue, endDate = DateTime.MinValue;

            ExportsQueue.ExportsQueue.GetExportDateRange(EntityId, (short)ExportDateRange.PreviousPeriod, date, ref businessDay, ref startDate, ref endDate);
            // PreviousPeriod gives the period that contains 20 March: 11 to 24 March.
            Assert.Equal(new[] { date, new DateTime(2024, 3, 11), new DateTime(2024, 3, 24) }, new[] { businessDay, startDate, endDate });

            ExportsQueue.ExportsQueue.GetExportDateRange(EntityId, (short)ExportDateRange.PreviousMonth, date, ref businessDay, ref startDate, ref endDate);
            // PreviousMonth spans every period of fiscal month 3, from 26 February to 24 March.
            Assert.Equal(new[] { date, new DateTime(2024, 2, 26), new DateTime(2024, 3, 24) }, new[] { businessDay, startDate, endDate });
        }

        /// <summary>
        /// Ignores progress messages.
        /// </summary>
        private class SilentTaskController : ITaskController
        {
            public void ReportProgress(string message)
            {
            }
        }
    }
}

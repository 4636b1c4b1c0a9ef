/*
 * Queues XSLT exports as stored XSLTQueueExport records and runs them later. Each public
 * SendQueueMessage overload builds an ExportQueueParameter and ends in the private
 * SendQueueMessage. That method may validate an export rule, may widen the dates to a period or
 * fiscal month, then inserts a record or reschedules an existing one. When the task has no delay
 * it sends an ExportMessage to the task's queue number at once; otherwise ProcessDelayMessage
 * sends it later. ExecuteExport copies a record's dates and keys onto the task, runs it through
 * XSLTService, and stores Complete, Failed or a retry time with backoff. Both the sender and
 * ExecuteExport change the task object they are given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Messaging;
using RENVATEC.Utilities;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.AttributeGroups;
using static Brinofen.BusinessObjects.AuditItem;
using Brinofen.BusinessObjects.BaseSystem.Rules;
using Brinofen.BusinessObjects.Enums;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.Common;
using Brinofen.Data.Core;
using Brinofen.Exports.Interfaces;
using Brinofen.Services;
using Brinofen.Services.BaseSystem.Queues;
using Brinofen.Services.Interfaces;

namespace Brinofen.Exports.ExportsQueue {
    /// <summary>
    /// This class is used to create and process XSLT Queue Exports.
    /// SendQueueMessage writes queue messages for the export tasks and ExecuteExport executes a queued export.
    /// </summary>
    public class ExportsQueue : IExportsQueue{
        #region Fields

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the Exports Definations for export taskid
        /// </summary>
        /// <param name="TaskNameId"></param>
        /// <returns></returns>
        private List<long> ExportDefinitions(Int32 TaskNameId) {
            // Reads the XSLTManagerID column from the first table only; a null DataSet gives an
            // empty list, and a value not stored as Int64 makes the (long) cast throw
            // InvalidCastException.
            List<long> results = new List<long>();
            DataSet dataSet = TaskService.GetXSLTExportDetails(TaskNameId);
            if (dataSet != null) {
                foreach (DataRow dataRow in dataSet.Tables[0].Rows) {
                    results.Add((long)dataRow["XSLTManagerID"]);
                }
            }
            return results;
        }

        /// <summary>
        /// Returns list of entities for the export taskid
        /// </summary>
        /// <param name="TaskNameId"></param>
        /// <returns></returns>
        private List<long> ExportEntities(int TaskNameId) {
            // Gathers the entities of every zone linked to the task, without duplicates and in
            // first-seen order; for example, zones holding {1,2} and {2,3} give [1,2,3].
            List<long> results = new List<long>();
            DataSet dataSet = TaskService.GetXSLTExportZones(TaskNameId);
            if (dataSet != null) {
                foreach (DataRow dataRow in dataSet.Tables[0].Rows) {
                    foreach (var zoneEntity in EntityZoneService.ListEntityByZoneID((int)dataRow["ZoneID"])) {
                        if (!results.Contains(zoneEntity.EntityID)) {
                            results.Add(zoneEntity.EntityID);
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// This method gets the export request from the publisher queue and exports the data
        /// </summary>
        /// <param name="queueExport">Message from the publisher queue</param>
        /// <param name="taskController">Task Controller to report status to Services Manager</param>
        /// <param name="runningOnQueueNumber">QueueNumber of the current queue service</param>
        /// <returns></returns>
        public bool ExecuteExport(XSLTQueueExport queueExport, ITaskController taskController, int? runningOnQueueNumber = null) {
            bool allowRetry = true;
            // A null record, or one without an ID, is neither run nor updated, and the method
            // returns true.
            if ((queueExport != null) && queueExport.XSLTQueueExportID.HasValue) {
                List<long> exportEntities = new List<long>();

                // Only the record's own entity is exported, even when the task covers several
                // zones.
                exportEntities.Add(queueExport.EntityID);

                XSLTExportTask task = TaskService.GetXSLTExportTask(queueExport.XSLTExportTaskID);
                // A missing task is stored as Failed with a comment, and false is returned so the
                // caller does not retry a record that can never run.
                if (task == null) {
                    queueExport.Status = (short)QueueExportStatus.Failed;
                    queueExport.Comment = string.Format("Export task {0} not found.", queueExport.XSLTExportTaskID);
                    XSLTQueueExportService.Update(queueExport);
                    return false;
                }
                // for export with start and end date, run just once.
                task.ExportMissingDays = false;
                // for export at this queue number, run just once.
                task.ExportAllPendingDays = false;
                // for export not at manager frequency, run just once.
                task.UseManagerFrequency = false;
                // A record without its own start or end date falls back to its business day, so a
                // one-day record exports exactly that day.
                task.ExportStartDate = queueExport.StartDate.HasValue ? queueExport.StartDate.Value : queueExport.BusinessDay;
                task.ExportEndDate = queueExport.EndDate.HasValue ? queueExport.EndDate.Value : queueExport.BusinessDay;
                task.EntityOwnershipID = queueExport.EntityOwnershipId;
                task.AccSystemID = queueExport.AccSystemID;
                task.ExportEntityID = queueExport.ExportEntityId;
                task.IntegerKey = queueExport.IntegerKey.GetValueOrDefault(0);
                task.LongKey = queueExport.LongKey.GetValueOrDefault(0);
                task.StringKey = queueExport.StringKey;
                task.VendorID = queueExport.VendorID;
                task.RunningOnQueueNumber = runningOnQueueNumber;

                try {
                    // The flag is true only on the first attempt (RetryCount 0) and when this
                    // service runs on the task's queue number, or no number was passed. With
                    // RunOnQueueNumber 3: runningOn null gives true, runningOn 5 gives false, and
                    // RetryCount 1 gives false.
                    XSLTService.ExecuteXSLTExport(task, this.ExportDefinitions(queueExport.XSLTExportTaskID), exportEntities, null, taskController,
                                                  queueExport.RetryCount == 0 && task.RunOnQueueNumber == (runningOnQueueNumber ?? task.RunOnQueueNumber) /*only skip on first processing*/, queueExport);

                    // The Comment is cleared so that a message left by an earlier failed attempt
                    // does not remain on a completed record.
                    queueExport.Status = (short)QueueExportStatus.Complete;
                    queueExport.Comment = string.Empty;
                    queueExport.CompleteTime = DateTime.Now;
                }
                catch (Exception exception) {
                    // The inner exception message is appended after a space when there is one;
                    // otherwise the comment ends with a trailing space.
                    queueExport.Comment = string.Format("{0} {1}", exception.Message, exception.InnerException != null ? exception.InnerException.Message : string.Empty);
                    queueExport.CompleteTime = DateTime.MinValue;
                    // RetryCount counts the attempts already rescheduled. With QueueMessageRetry
                    // 3, failures at counts 0, 1 and 2 reschedule, and the failure at count 3
                    // marks Failed. The delay is interval × 2^RetryCount seconds: with interval 30
                    // that gives 30, 60 and 120, and at count 7 the 3840 seconds are capped at
                    // 3600.
                    if (task.QueueMessageRetry <= queueExport.RetryCount) {
                        queueExport.Status = (short)QueueExportStatus.Failed;
                        allowRetry = false;
                    }
                    else {
                        queueExport.Status = (short)QueueExportStatus.Waiting;
                        queueExport.TimeToExport = DateTime.Now.AddSeconds(Math.Min(task.QueueMessageRetryInterval * Math.Pow(2, queueExport.RetryCount), 60 * 60));
                        // exponential backoff: the retry interval doubles with each retry, up to an hour.
                        queueExport.RetryCount++;
                        allowRetry = true;
                    }
                }
                finally {
                    // Runs after either the success or the catch branch, so every outcome of the
                    // attempt is stored.
                    XSLTQueueExportService.Update(queueExport);
                }
            }
            // True means the caller may try again later, after success or a rescheduled retry;
            // false means the record was marked Failed.
            return allowRetry;
        }

        /// <summary>
        /// This private method sends a queue message to the publisher queue that can be picked up by the target entity queue.
        /// </summary>
        /// <param name="exportEvent">Export event identified to invoke the export</param>
        /// <param name="task">XSLT Export Task Export configuration data which includes export frquency master/detail</param>
        /// <param name="localEntityTime">Current local time of the entity</param>
        private void SendQueueMessage(short exportEvent, XSLTExportTask task, DateTime localEntityTime, ExportQueueParameter queueParameter, bool queueImmediately = false) {

            // The record takes its EntityID and StoreNumber from this loaded entity, not directly
            // from the parameter.
            long entityId = queueParameter.EntityId;

            Entity entity = EntityService.GetEntityByEntityID(entityId, true);

            DateTime businessDay = queueParameter.BusinessDay;
            DateTime startDate = queueParameter.StartDate;
            DateTime endDate = queueParameter.EndDate;
            
            int runOnQueueNumber = task.RunOnQueueNumber;

            // The rule validates the task object itself, so the parameter's entity, dates and keys
            // are copied onto the task first. Any validation result cancels queueing, and the
            // results are cleared so they do not carry over to the next call with the same task.
            if (task.ValidateExportRule && task.PerformValidationBeforeQueueMessageCreated && !string.IsNullOrEmpty(task.ExportRuleName)) {
                task.ExportEntityID = entityId;
                task.ExportStartDate = queueParameter.StartDate;
                task.ExportEndDate = queueParameter.EndDate;
                task.IntegerKey = queueParameter.IntegerKey.GetValueOrDefault(0);
                task.LongKey = queueParameter.LongKey.GetValueOrDefault(0);
                task.StringKey = queueParameter.StringKey;
                task.VendorID = queueParameter.VendorId;
                task.ValidationResults.Clear();
                IoC.Resolve<IRuleService>().LoadByEntityId(RuleModule.Exports, task.ExportEntityID).ValidateByName(task, task.ExportRuleName);
                if (task.ValidationResults.Count() > 0) {
                    // A skip is audited only for the CLOSEBANK event; other events skip silently.
                    if (exportEvent == (short)EventDrivenType.CLOSEBANK) {
                        string logMessage = "Skipping Banking Close Exports because: " + string.Join("; ", task.ValidationResults.Select(r => r.GetLogMessage()).ToArray());
                        LogFailure(logMessage);
                    }
                    task.ValidationResults.Clear();
                    return;
                }
            }

            // Only these two range types change the dates here. businessDay is passed both as the
            // reference date and by ref, and both cases leave it unchanged while replacing the
            // start and end dates.
            if (task.ExportDateRangeType == (short)ExportDateRange.PreviousPeriod || task.ExportDateRangeType == (short)ExportDateRange.PreviousMonth) {
                GetExportDateRange(entityId, task.ExportDateRangeType, businessDay, ref businessDay, ref startDate, ref endDate);
            }

            //Add entry to Publisher Queue
            XSLTQueueExport queueExport = new XSLTQueueExport(-1, task.TaskNameId, entity.EntityID, businessDay, startDate, endDate, entity.StoreNumber,
                                                      localEntityTime, queueImmediately ? DateTime.Now : DateTime.Now.AddSeconds(task.QueueMessageDelay),
                                                      (short)QueueExportStatus.Pending, task.QueueMessageDelay > 0 ? (short)QueueExportStatus.Waiting : (short)QueueExportStatus.Pending,
                                                      string.Empty, DateTime.MinValue, queueParameter.EntityOwnershipId, queueParameter.AccSystemID, queueParameter.ExportEntityId,
                                                      queueParameter.IntegerKey, queueParameter.LongKey, queueParameter.StringKey, queueParameter.VendorId, (Int32)exportEvent, ((EventDrivenType)exportEvent).GetDescription());

            // The record built above is due now when queueImmediately is set, otherwise after
            // QueueMessageDelay seconds. Its second status is Waiting when that delay is positive.
            bool addedOrUpdated;
            // With overwrite on, a Waiting or Pending record for the same task, entity, business
            // day and start and end dates is looked for before a new one is inserted.
            if (task.OverwriteQueueMessage) {
                XSLTQueueExport existingExport = XSLTQueueExportService.ListPendingQueueExport(task.TaskNameId, entityId, businessDay).FirstOrDefault(x =>
                    x.BusinessDay.Date == businessDay.Date && x.StartDate.Value.Date == startDate.Date && x.EndDate.Value.Date == endDate.Date && x.EntityID == entityId &&
                    x.XSLTExportTaskID == task.TaskNameId && (x.Status == (short)QueueExportStatus.Waiting || x.Status == (short)QueueExportStatus.Pending));

                if (existingExport != null) {
                    // A Waiting record has its due time pushed back by the delay and is reused. A
                    // matching Pending record makes the method return without queueing anything.
                    if (existingExport.Status == (short)QueueExportStatus.Waiting) { // do not update 'Pending' export
                        existingExport.TimeToExport = DateTime.Now.AddSeconds(task.QueueMessageDelay);
                        queueExport = existingExport;
                        addedOrUpdated = XSLTQueueExportService.Update(existingExport);
                    } else {
                        return;
                    }
                } else {
                    addedOrUpdated = XSLTQueueExportService.Insert(queueExport);
                }
            } else {
                addedOrUpdated = XSLTQueueExportService.Insert(queueExport);
            }
            // A message goes out only if the store succeeded and the task has no delay. A delayed
            // record is sent later by ProcessDelayMessage; queueImmediately changes only its due
            // time.
            if (addedOrUpdated && task.QueueMessageDelay <= 0) {
                ExportMessage exportMessage = new ExportMessage(queueExport);
                exportMessage.Send(runOnQueueNumber, (MessagePriority)task.QueueMessagePriority);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Single-day form: the business day is also the start and end date.
        /// </summary>
        public bool SendQueueMessage(short exportEvent, long entityId, DateTime businessDay, bool ignoreEntityCheck = false) {
            ExportQueueParameter queueParameter = new ExportQueueParameter {
                EntityId = entityId,
                BusinessDay = businessDay,
                StartDate = businessDay,
                EndDate = businessDay,
                IgnoreEntityCheck = ignoreEntityCheck
            };
            return this.SendQueueMessage(exportEvent, queueParameter);
        }

        /// <summary>
        /// Single-day form that also carries the integer, long and string keys and the vendor to
        /// the export.
        /// </summary>
        public bool SendQueueMessage(short exportEvent, long entityId, DateTime businessDay, int integerKey, long longKey, string stringKey, long vendorId, bool ignoreEntityCheck = false) {
            ExportQueueParameter queueParameter = new ExportQueueParameter {
                EntityId = entityId,
                BusinessDay = businessDay,
                StartDate = businessDay,
                EndDate = businessDay,
                IgnoreEntityCheck = ignoreEntityCheck,
                IntegerKey = integerKey,
                LongKey = longKey,
                StringKey = stringKey,
                VendorId = vendorId
            };
            return this.SendQueueMessage(exportEvent, queueParameter);
        }

        /// <summary>
        /// Range form: the business day is the date part of startDate. An EntityTypeId equal to
        /// EntityType.Entity skips the zone membership check in the fan-out.
        /// </summary>
        public bool SendQueueMessage(Int16 exportEvent, long entityId, Int16 entityTypeId, DateTime startDate, DateTime endDate) {
            ExportQueueParameter queueParameter = new ExportQueueParameter {
                EntityId = entityId,
                EntityTypeId = entityTypeId,
                BusinessDay = startDate.Date,
                StartDate = startDate,
                EndDate = endDate
            };
            return this.SendQueueMessage(exportEvent, queueParameter);
        }

        /// <summary>
        /// Get all XSLT Tasks configured for Exports and sends queue messages based on any export rules for those tasks
        /// </summary>
        /// <param name="exportEvent"></param>
        /// <param name="queueParameter"></param>
        /// <returns></returns>
        public bool SendQueueMessage(Int16 exportEvent, ExportQueueParameter queueParameter) {
            // Every task configured for the event is considered. CONTINUOUS events queue nothing
            // here, and the method returns true whether or not anything was queued.
            DateTime localEntityTime = EntityService.GetLocalEntityTime(queueParameter.EntityId);
            XSLTExportTaskList list = TaskService.ListXSLTExportByQueueMessageType(exportEvent);
            if (list != null) {
                if (exportEvent != (short)EventDrivenType.CONTINUOUS) {
                    foreach (XSLTExportTask task in list) {
                        List<long> exportEntities = ExportEntities(task.TaskNameId);
                        // The task is queued when the check is waived, the entity lies in one of
                        // the task's zones, or the entity type is EntityType.Entity.
                        if (queueParameter.IgnoreEntityCheck || exportEntities.Contains(queueParameter.EntityId) || queueParameter.EntityTypeId == (int) EntityType.Entity) {
                            this.SendQueueMessage(exportEvent, task, localEntityTime, queueParameter);
                        }
                        else if (exportEvent == (short)EventDrivenType.CLOSEBANK) {
                            LogFailure("Skipping Banking Close Exports because Entity not found in Zone.");
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Queues one named task without checking zones. The result tells only whether the task was
        /// found, not whether a record was stored.
        /// </summary>
        public bool SendQueueMessage(Int16 exportEvent, long taskXsltExportId, ExportQueueParameter queueParameter, bool queueImmediately = false) {
            XSLTExportTask task = TaskService.GetXSLTExportTask(taskXsltExportId);
            if (task != null) {
                this.SendQueueMessage(exportEvent, task, EntityService.GetLocalEntityTime(queueParameter.EntityId), queueParameter, queueImmediately);
            }
            return task != null;
        }

        /// <summary>
        /// Queues one task as a CONTINUOUS event for the trading calendar day at the entity's
        /// current local time. It returns true even when the task is not found.
        /// </summary>
        public bool RunExportTaskFromExportQueue(Int16 xsltTaskID, long entityId) {
            DateTime localEntityTime = EntityService.GetLocalEntityTime(entityId);
            XSLTExportTask task = TaskService.GetXSLTExportTask(xsltTaskID);
            if (task != null) {
                DateTime businessDay = MXDayService.GetCalendarDayForTradingTime(entityId, localEntityTime);
                ExportQueueParameter queueParameter = new ExportQueueParameter {
                    EntityId = entityId,
                    BusinessDay = businessDay,
                    StartDate = businessDay,
                    EndDate = businessDay
                };
                this.SendQueueMessage((Int16)EventDrivenType.CONTINUOUS, task, localEntityTime, queueParameter, false);
            }

            return true;
        }



        /// <summary>
        /// Sets businessDay, startDate and endDate by ref from the range type. An unmatched type
        /// returns and leaves all three unchanged.
        /// </summary>
        public static void GetExportDateRange(long entityID, short dateRangeType, DateTime date, ref DateTime businessDay, ref DateTime startDate, ref DateTime endDate) {
            switch (dateRangeType) {
                default:
                    return;
                case (int)ExportDateRange.PreviousBusinessDay:
                    // The first three cases compute the same thing: the trading calendar day at
                    // the entity's current local time, used as a one-day range.
                    businessDay = MXDayService.GetCalendarDayForTradingTime(entityID, EntityService.GetLocalEntityTime(entityID));
                    startDate = businessDay;
                    endDate = businessDay;
                    break;
                case (int)ExportDateRange.BusinessDay:
                    businessDay = MXDayService.GetCalendarDayForTradingTime(entityID, EntityService.GetLocalEntityTime(entityID));
                    startDate = businessDay;
                    endDate = businessDay;
                    break;
                case (int)ExportDateRange.TodayCalendarDay:
                    businessDay = MXDayService.GetCalendarDayForTradingTime(entityID, EntityService.GetLocalEntityTime(entityID));
                    startDate = businessDay;
                    endDate = businessDay;
                    break;
                case (int)ExportDateRange.YesterdayCalendarDay:
                    // The local time is moved back one day before it is turned into a trading
                    // calendar day.
                    businessDay = MXDayService.GetCalendarDayForTradingTime(entityID, EntityService.GetLocalEntityTime(entityID).AddDays(-1));
                    startDate = businessDay;
                    endDate = businessDay;
                    break;
                case (int)ExportDateRange.Parameter:
                    businessDay = date;
                    startDate = date;
                    endDate = date;
                    break;
                case (int)ExportDateRange.PreviousPeriod:
                    // Uses the period containing the given date; the business day stays the given
                    // date.
                    Period period = PeriodDetailService.GetForDate(date);
                    businessDay = date;
                    startDate = period.iPeriodBegin_dt;
                    endDate = period.iPeriodEnd_dt;
                    break;
                case (int)ExportDateRange.PreviousMonth:
                    // Finds the fiscal year and month of the period containing the date, then the
                    // start and end of that fiscal month.
                    Period month = PeriodDetailService.GetForDate(date);
                    DateRange range = PeriodDetailService.StartDateEndDateByFiscalYearMonthNo(month.sFiscalYear, (int)month.MonthNo);
                    businessDay = date;
                    startDate = range.Start;
                    endDate = range.End;
                    break;
            }
        }

        /// <summary>
        /// This method is called by a service to get all waiting requests in the publisher queue ready for publication and move them to the export queue.
        /// </summary>
        public void ProcessDelayMessage() {
            // Releases every waiting record. The status and due time are changed before the send,
            // so the record is stored as Pending before its message goes out.
            XSLTQueueExportList queueExportList = XSLTQueueExportService.ListWaitingQueueExport();
            if (queueExportList != null) {
                foreach (XSLTQueueExport exportMessage in queueExportList) {
                    exportMessage.Status = (short)QueueExportStatus.Pending;
                    exportMessage.TimeToExport = DateTime.Now;
                    XSLTExportTask task = TaskService.GetXSLTExportTask(exportMessage.XSLTExportTaskID);
                    // A missing task is stored as Failed and nothing is sent.
                    if (task == null) {
                        exportMessage.Status = (short)QueueExportStatus.Failed;
                        XSLTQueueExportService.Update(exportMessage);
                        continue;
                    }
                    int runOnQueueNumber = task.RunOnQueueNumber;
                    // The message is sent only if the status change was stored; a failed update
                    // leaves the record as it was in storage.
                    if (XSLTQueueExportService.Update(exportMessage)) {
                        try {
                            ExportMessage export = new ExportMessage(exportMessage);
                            export.Send(runOnQueueNumber, (MessagePriority)task.QueueMessagePriority);
                        }
                        catch (Exception exception) {
                            exportMessage.Comment = string.Format("{0} {1}", exception.Message, exception.InnerException != null ? exception.InnerException.Message : string.Empty);
                            exportMessage.CompleteTime = DateTime.MinValue;
                            // Send failures use the same RetryCount and backoff as ExecuteExport,
                            // so failed sends use up the retries the export itself may have.
                            if (task.QueueMessageRetry <= exportMessage.RetryCount) {
                                exportMessage.Status = (short)QueueExportStatus.Failed;
                            }
                            else {
                                exportMessage.Status = (short)QueueExportStatus.Waiting;
                                exportMessage.TimeToExport = DateTime.Now.AddSeconds(Math.Min(task.QueueMessageRetryInterval * Math.Pow(2, exportMessage.RetryCount), 60 * 60));
                                // exponential backoff: the retry interval doubles with each retry, up to an hour.
                                exportMessage.RetryCount++;
                            }
                            XSLTQueueExportService.Update(exportMessage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes an Exports audit entry with the FailureReason event, its description and the
        /// given message.
        /// </summary>
        private void LogFailure(string logMessage) {
            AuditEvent auditEvent = AuditEvent.FailureReason;
            string auditEventDesc = auditEvent.GetDescription();
            AuditableItem auditableItem = new AuditableItem(AuditService.GetStandardAuditItem(AuditCategory.Exports, 
                auditEvent, auditEventDesc, logMessage), null);
            AuditService.Audit(auditableItem, false);
        }

        #endregion
    }
}

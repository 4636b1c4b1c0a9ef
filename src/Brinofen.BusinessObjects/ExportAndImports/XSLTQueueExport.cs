/*
 * Describes one queued export job: its task, entity and store, business day and optional date
 * span, timing, two status codes, comment, optional keys and event type. Program receives these as
 * message bodies and runs each one. It then prints the job's ID, task, store, day, Status and
 * Comment.
 */
using System;

namespace Brinofen.BusinessObjects.ExportAndImports
{
    public class XSLTQueueExport
    {
        /// <summary>
        /// XmlMessageFormatter builds message bodies through a public parameterless constructor, so
        /// Program's receive loop depends on this one.
        /// </summary>
        public XSLTQueueExport()
        {
        }

        public XSLTQueueExport(long? xsltQueueExportID, int xsltExportTaskID, long entityID, DateTime businessDay, DateTime? startDate, DateTime? endDate, string storeNumber,
                               DateTime entityLocalTime, DateTime timeToExport, short exportStatus, short status, string comment, DateTime completeTime, long? entityOwnershipId,
                               long? accSystemID, long exportEntityId, int? integerKey, long? longKey, string stringKey, long? vendorID, int eventDrivenTypeID, string eventDrivenTypeDescription)
        {
            // Every property is set from its argument except RetryCount, which stays 0.
            XSLTQueueExportID = xsltQueueExportID;
            XSLTExportTaskID = xsltExportTaskID;
            EntityID = entityID;
            BusinessDay = businessDay;
            StartDate = startDate;
            EndDate = endDate;
            StoreNumber = storeNumber;
            EntityLocalTime = entityLocalTime;
            TimeToExport = timeToExport;
            ExportStatus = exportStatus;
            Status = status;
            Comment = comment;
            CompleteTime = completeTime;
            EntityOwnershipId = entityOwnershipId;
            AccSystemID = accSystemID;
            ExportEntityId = exportEntityId;
            IntegerKey = integerKey;
            LongKey = longKey;
            StringKey = stringKey;
            VendorID = vendorID;
            EventDrivenTypeID = eventDrivenTypeID;
            EventDrivenTypeDescription = eventDrivenTypeDescription;
        }

        /// <summary>
        /// Nullable, unlike the other IDs here, so it can be left unset.
        /// </summary>
        public long? XSLTQueueExportID { get; set; }

        public int XSLTExportTaskID { get; set; }

        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string StoreNumber { get; set; }

        public DateTime EntityLocalTime { get; set; }

        public DateTime TimeToExport { get; set; }

        public short ExportStatus { get; set; }

        /// <summary>
        /// Program prints this value as a QueueExportStatus; ExportStatus is a separate short.
        /// </summary>
        public short Status { get; set; }

        public string Comment { get; set; }

        public DateTime CompleteTime { get; set; }

        /// <summary>
        /// Not a constructor parameter, so it must be set separately.
        /// </summary>
        public int RetryCount { get; set; }

        public long? EntityOwnershipId { get; set; }

        public long? AccSystemID { get; set; }

        public long ExportEntityId { get; set; }

        public int? IntegerKey { get; set; }

        public long? LongKey { get; set; }

        public string StringKey { get; set; }

        public long? VendorID { get; set; }

        public int EventDrivenTypeID { get; set; }

        public string EventDrivenTypeDescription { get; set; }
    }
}

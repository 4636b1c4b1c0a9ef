/*
 * Holds the settings of one export task: queue placement, priority, delay and retry values, the
 * export rule and its date-range choices, the entity and date bounds, and three general keys plus
 * a vendor ID. Clone gives a shallow copy that keeps every setting but gets its own empty
 * ValidationResults list, so findings recorded against the copy never appear on the original.
 * ValidationResults is left out of XML serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brinofen.Common.Domain;

namespace Brinofen.BusinessObjects
{
    public class XSLTExportTask
    {
        public int TaskNameId { get; set; }

        public short QueueMessageType { get; set; }

        public int RunOnQueueNumber { get; set; }

        /// <summary>
        /// Nullable, unlike RunOnQueueNumber, so it can stay unset.
        /// </summary>
        public int? RunningOnQueueNumber { get; set; }

        public int QueueMessagePriority { get; set; }

        public int QueueMessageDelay { get; set; }

        public int QueueMessageRetry { get; set; }

        public int QueueMessageRetryInterval { get; set; }

        public bool OverwriteQueueMessage { get; set; }

        public bool ValidateExportRule { get; set; }

        public bool PerformValidationBeforeQueueMessageCreated { get; set; }

        public string ExportRuleName { get; set; }

        public short ExportDateRangeType { get; set; }

        public bool ExportMissingDays { get; set; }

        public bool ExportAllPendingDays { get; set; }

        public bool UseManagerFrequency { get; set; }

        public long ExportEntityID { get; set; }

        public DateTime ExportStartDate { get; set; }

        public DateTime ExportEndDate { get; set; }

        public long? EntityOwnershipID { get; set; }

        public long? AccSystemID { get; set; }

        public int IntegerKey { get; set; }

        public long LongKey { get; set; }

        public string StringKey { get; set; }

        public long? VendorID { get; set; }

        /// <summary>
        /// XmlIgnore means a task read back from XML starts with the initializer's empty list, not
        /// stored results.
        /// </summary>
        [XmlIgnore]
        public List<ValidationResult> ValidationResults { get; set; } = new List<ValidationResult>();

        public XSLTExportTask Clone()
        {
            XSLTExportTask copy = (XSLTExportTask)MemberwiseClone();
            // MemberwiseClone copies the list reference, so without this both objects would share
            // one list.
            copy.ValidationResults = new List<ValidationResult>();
            return copy;
        }
    }
}

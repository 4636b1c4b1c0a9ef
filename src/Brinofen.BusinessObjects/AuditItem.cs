/*
 * Holds audit data. AuditItem records one event's category, event, text fields, user, originator
 * and date. AuditableItem pairs a current item with an optional earlier one, and
 * AuditActionOriginator wraps an originator name. None of them has behaviour beyond construction.
 */
using System;
using RENVATEC.Utilities;

namespace Brinofen.BusinessObjects
{
    public class AuditItem
    {
        public enum AuditCategory
        {
            Export,
            ExportImportFunctions,
            Exports,
            FileTransfer
        }

        public enum AuditEvent
        {
            /// <summary>
            /// Each EnumDescription gives its member a display text, so renaming a member does not
            /// change the text shown.
            /// </summary>
            [EnumDescription("DAPI General Event")]
            DAPIGeneralEvent,
            [EnumDescription("Failed Amazon S3 Upload")]
            FailedAmazonS3Upload,
            [EnumDescription("Failure Reason")]
            FailureReason,
            [EnumDescription("Fronter Error Log File Upload To TORMENEX Web Service Failed")]
            FronterErrorLogFileUploadToTORMENEXWebServiceFailed,
            [EnumDescription("Inventory Cost Export")]
            InventoryCostExport,
            [EnumDescription("Inventory Cost Export Error")]
            InventoryCostExportError,
            [EnumDescription("Inventory Cost Export Warning")]
            InventoryCostExportWarning
        }

        public AuditCategory Category { get; set; }

        public AuditEvent Event { get; set; }

        public string AuditTitle { get; set; }

        public string AuditDetails { get; set; }

        public string LogMessage { get; set; }

        public int UserEntityID { get; set; }

        public string ActionOriginator { get; set; }

        public DateTime AuditDate { get; set; }
    }

    public class AuditableItem
    {
        /// <summary>
        /// Chains to the two-argument constructor with null, so PreviousAuditItem is null whenever
        /// no earlier item is given.
        /// </summary>
        public AuditableItem(AuditItem auditItem) : this(auditItem, null)
        {
        }

        public AuditableItem(AuditItem auditItem, AuditItem previousAuditItem)
        {
            AuditItem = auditItem;
            PreviousAuditItem = previousAuditItem;
        }

        /// <summary>
        /// The private setters fix both items at construction, so code outside the class cannot
        /// replace them.
        /// </summary>
        public AuditItem AuditItem { get; private set; }

        public AuditItem PreviousAuditItem { get; private set; }
    }

    public class AuditActionOriginator
    {
        public AuditActionOriginator(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}

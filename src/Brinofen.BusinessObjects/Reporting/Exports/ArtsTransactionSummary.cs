/*
 * Holds one transaction's header: entity, dates, POS and parent IDs, register, count and version,
 * sales and GST totals, refund code, clerk, authoriser and text info fields, plus a list type.
 */
using System;
using System.Collections.Generic;

namespace Brinofen.BusinessObjects.Reporting.Exports
{
    public class ArtsTransactionSummary
    {
        public long TransactionSummaryID { get; set; }

        public long EntityID { get; set; }

        /// <summary>
        /// BusinessDay is nullable while TransactionDate is not, so a summary can carry a time with
        /// no business day.
        /// </summary>
        public DateTime? BusinessDay { get; set; }

        public DateTime TransactionDate { get; set; }

        public long POSTransactionID { get; set; }

        /// <summary>
        /// Null when there is no parent POS transaction ID.
        /// </summary>
        public long? ParentPOSTransactionId { get; set; }

        public int RegisterNumber { get; set; }

        public int TransactionCount { get; set; }

        public int? TransactionVersion { get; set; }

        public decimal Sales_Incl_GST_EXCL { get; set; }

        public decimal Sales_Excl_GST_EXCL { get; set; }

        public decimal GSTAmount { get; set; }

        public decimal? NonSales { get; set; }

        public string RefundCode { get; set; }

        /// <summary>
        /// A raw int code, not an enum.
        /// </summary>
        public int InOutDel { get; set; }

        public int? ClerkID { get; set; }

        public string ClerkIDName { get; set; }

        public int? AuthoriserID { get; set; }

        public string AuthoriserName { get; set; }

        public string ControlTransaction { get; set; }

        public string ReportGroup { get; set; }

        public string OtherInfo2 { get; set; }

        public string OtherInfo3 { get; set; }
    }

    public class ArtsTransactionSummaryList : List<ArtsTransactionSummary>
    {
    }
}

/*
 * Holds control data for one on-account transaction summary: the payment type, amounts and created
 * flags serialize, while XmlSerializer skips the linked summary, payments and balance events.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brinofen.QUAREBEX.BusinessObjects
{
    public class OnAccountTransactionControlInfo
    {
        /// <summary>
        /// A null Id or ControlInfoAmount is written as an xsi:nil element rather than dropped.
        /// </summary>
        public long? Id { get; set; }

        public long TransactionSummaryId { get; set; }

        public string PaymentTypeText { get; set; }

        public decimal? ControlInfoAmount { get; set; }

        public decimal OverPayment { get; set; }

        public bool IsCreditCreated { get; set; }

        public bool IsPaidOutCreated { get; set; }

        [XmlIgnore]
        public TransactionSummary TransactionSummary { get; set; }

        [XmlIgnore]
        public List<OnAccountSalePayment> OnAccountSalePayments { get; set; }

        [XmlIgnore]
        public List<CustomerOnAccountBalanceEvent> CustomerOnAccountBalanceEvents { get; set; }
    }
}

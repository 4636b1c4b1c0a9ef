/*
 * One on-account sale, or a realized payment against one, for a customer at an entity, with
 * invoice text and paid and uncollectible state. XmlSerializer skips the customer, transaction
 * summary and payment list, so serialized sales hold only ids and scalar fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brinofen.QUAREBEX.BusinessObjects
{
    public enum OnAccountSaleType
    {
        Sale,
        RealizedPayment
    }

    public class OnAccountSale
    {
        public long Id { get; set; }

        public long EntityID { get; set; }

        public long CustomerId { get; set; }

        /// <summary>
        /// Null when the sale has no linked transaction summary.
        /// </summary>
        public long? TransactionSummaryId { get; set; }

        public OnAccountSaleType Type { get; set; }

        public string Description { get; set; }

        public string InvoiceNumber { get; set; }

        public bool Paid { get; set; }

        public bool UncollectedFlag { get; set; }

        public DateTime? UncollectibleTimestamp { get; set; }

        public decimal UncollectibleAmount { get; set; }

        [XmlIgnore]
        public Customer Customer { get; set; }

        [XmlIgnore]
        public TransactionSummary TransactionSummary { get; set; }

        [XmlIgnore]
        public List<OnAccountSalePayment> Payments { get; set; }
    }
}

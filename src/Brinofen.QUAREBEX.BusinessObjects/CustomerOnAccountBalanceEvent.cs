/*
 * One on-account balance event: customer and control-record ids, the event type, the applied
 * amount and an optional paid-out amount. XmlSerializer skips the linked objects, so only the ids
 * are serialized.
 */
using System.Xml.Serialization;

namespace Brinofen.QUAREBEX.BusinessObjects
{
    public enum OnAccountBalanceEventType
    {
        CustomerCreditApplied,
        TransactionControlInfoPaidOutCreated
    }

    public class CustomerOnAccountBalanceEvent
    {
        public long CustomerId { get; set; }

        public long TransactionControlInfoId { get; set; }

        public OnAccountBalanceEventType Type { get; set; }

        public decimal AppliedAmount { get; set; }

        public decimal? PaidOutAmount { get; set; }

        [XmlIgnore]
        public Customer Customer { get; set; }

        [XmlIgnore]
        public OnAccountTransactionControlInfo TransactionControlInfo { get; set; }
    }
}

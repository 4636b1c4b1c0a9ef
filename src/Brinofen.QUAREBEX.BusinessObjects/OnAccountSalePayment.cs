/*
 * A payment against an on-account sale, linked by id to the sale and optionally to a control
 * record or a petty-cash transaction.
 */
using System;
using System.Xml.Serialization;

namespace Brinofen.QUAREBEX.BusinessObjects
{
    public class OnAccountSalePayment
    {
        public long Id { get; set; }

        public long OnAccountSaleId { get; set; }

        public long? TransactionControlInfoId { get; set; }

        public long? TransactionPettyCashId { get; set; }

        public decimal? AppliedAmount { get; set; }

        public string CheckNumber { get; set; }

        public bool CreditAppliedFlag { get; set; }

        public DateTime? CreatedTimestamp { get; set; }

        [XmlIgnore]
        public OnAccountSale OnAccountSale { get; set; }

        [XmlIgnore]
        public OnAccountTransactionControlInfo TransactionControlInfo { get; set; }

        /// <summary>
        /// Shallow copy: value fields are copied, but the clone shares the same OnAccountSale and
        /// TransactionControlInfo objects as the original.
        /// </summary>
        public OnAccountSalePayment Clone()
        {
            return (OnAccountSalePayment)MemberwiseClone();
        }
    }
}

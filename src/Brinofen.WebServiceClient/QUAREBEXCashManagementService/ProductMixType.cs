/*
 * Describes the XML form of one location's product mix for a business date, for XmlSerializer. A
 * ProductMixInfo wrapper holds one ProductMixDetailInfo element per item. Each item has a
 * description, a sales source, a unit price, an entry time and the counts of units sold,
 * promotional, sampled, wasted and refunded.
 */
using System;
using System.Xml.Serialization;

namespace Brinofen.WebServiceClient.QUAREBEXCashManagementService
{
    [XmlType(Namespace = "http://quarebex.com/CashManagementService")]
    [XmlRoot(Namespace = "http://quarebex.com/CashManagementService", IsNullable = false)]
    public class ProductMixType
    {
        public string LocationNumber { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime BusinessDate { get; set; }

        [XmlArrayItem("ProductMixDetailInfo", IsNullable = false)]
        public ProductMixTypeProductMixDetailInfo[] ProductMixInfo { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class ProductMixTypeProductMixDetailInfo
    {
        public string ItemID { get; set; }

        public string ItemDescription { get; set; }

        public string ItemSalesSource { get; set; }

        /// <summary>
        /// These counts are strings, so the serializer copies their text without parsing it, and
        /// any conversion to numbers falls to the code that uses them.
        /// </summary>
        public string SoldCount { get; set; }

        public string PromotionalCount { get; set; }

        public string SampledCount { get; set; }

        public string WasteCount { get; set; }

        public string RefundCount { get; set; }

        public decimal UnitPrice { get; set; }

        /// <summary>
        /// This field has no date DataType, so unlike BusinessDate it travels as a full date and
        /// time, with the time of day kept.
        /// </summary>
        public DateTime ItemEntryDate { get; set; }
    }
}

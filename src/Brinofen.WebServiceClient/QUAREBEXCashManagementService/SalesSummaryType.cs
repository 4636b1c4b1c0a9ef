/*
 * Describes the XML form of a location's sales for one business date, for XmlSerializer. The sales
 * are split into intervals, each with a start time, a service type number, a sales amount and a
 * transaction count.
 */
using System;
using System.Xml.Serialization;

namespace Brinofen.WebServiceClient.QUAREBEXCashManagementService
{
    [XmlType(Namespace = "http://quarebex.com/CashManagementService")]
    [XmlRoot(Namespace = "http://quarebex.com/CashManagementService", IsNullable = false)]
    public class SalesSummaryType
    {
        public string LocationNumber { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime BusinessDate { get; set; }

        /// <summary>
        /// XmlElement on the array drops the wrapper element, so each interval is a repeated
        /// SalesSummaryInterval element directly under the root, unlike the wrapped arrays in
        /// ItemCostsType and ProductMixType.
        /// </summary>
        [XmlElement("SalesSummaryInterval")]
        public SalesSummaryTypeSalesSummaryInterval[] SalesSummaryInterval { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class SalesSummaryTypeSalesSummaryInterval
    {
        public DateTime IntervalStart { get; set; }

        public int ServiceType { get; set; }

        public decimal Sales { get; set; }

        public decimal TransactionCount { get; set; }
    }
}

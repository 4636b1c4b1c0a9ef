/*
 * XML contract for an inventory cost summary: a location number, a business period and repeated
 * entries that pair an inventory type with a decimal cost amount.
 */
using System;
using System.Xml.Serialization;

namespace Brinofen.Contracts.QUAREBEXInventoryCostService
{
    [XmlType(Namespace = "http://quarebex.com/InventoryCostService")]
    [XmlRoot(Namespace = "http://quarebex.com/InventoryCostService", IsNullable = false)]
    public class InventoryCostSummaryType
    {
        public string LocationNumber { get; set; }

        /// <summary>
        /// xs:date keeps only the date part of BusinessPeriod.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime BusinessPeriod { get; set; }

        [XmlElement("InventoryTypeCostSummary")]
        public InventoryCostSummaryTypeInventoryTypeCostSummary[] InventoryTypeCostSummary { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/InventoryCostService")]
    public class InventoryCostSummaryTypeInventoryTypeCostSummary
    {
        public InventoryTypeType InventoryType { get; set; }

        public decimal InventoryCostAmount { get; set; }
    }

    /// <summary>
    /// Serialized by member name, so reading accepts only Food, Nonfood and Paper.
    /// </summary>
    [XmlType(Namespace = "http://quarebex.com/InventoryCostService")]
    public enum InventoryTypeType
    {
        Food,
        Nonfood,
        Paper
    }
}

/*
 * XML contract for inventory count details: a location number, a count date and repeated item
 * count entries, each with a count, costs and an effective date. Both dates serialize as xs:date,
 * so their time parts are dropped. ItemCountDetail items are written as repeated elements directly
 * under the root, with no wrapping element.
 */
using System;
using System.Xml.Serialization;

namespace Brinofen.Contracts.QUAREBEXInventoryCostService
{
    [XmlType(Namespace = "http://quarebex.com/InventoryCostService")]
    [XmlRoot(Namespace = "http://quarebex.com/InventoryCostService", IsNullable = false)]
    public class InventoryCostDetailsType
    {
        public string LocationNumber { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime ItemCountDate { get; set; }

        [XmlElement("ItemCountDetail")]
        public InventoryCostDetailsTypeItemCountDetail[] ItemCountDetail { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/InventoryCostService")]
    public class InventoryCostDetailsTypeItemCountDetail
    {
        public int InventoryItemID { get; set; }

        public double ItemCount { get; set; }

        public double AtomicCurrentCost { get; set; }

        public decimal ExtendedCost { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime CostEffectiveDate { get; set; }
    }
}

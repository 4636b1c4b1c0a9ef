/*
 * Describes the XML form of a location's menu item costs as of an effective date, written and read
 * by XmlSerializer in the service's namespace; each menu item carries an item ID plus food and
 * paper costs.
 */
using System;
using System.Xml.Serialization;

namespace Brinofen.WebServiceClient.QUAREBEXCashManagementService
{
    [XmlType(Namespace = "http://quarebex.com/CashManagementService")]
    [XmlRoot(Namespace = "http://quarebex.com/CashManagementService", IsNullable = false)]
    public class ItemCostsType
    {
        public string LocationNumber { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// The array becomes a MenuItems wrapper element holding one MenuItem child per entry.
        /// </summary>
        [XmlArrayItem("MenuItem", IsNullable = false)]
        public ItemCostsTypeMenuItem[] MenuItems { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class ItemCostsTypeMenuItem
    {
        public string ItemID { get; set; }

        public decimal FoodCost { get; set; }

        public decimal PaperCost { get; set; }
    }
}

using System.Xml.Serialization;

namespace Brinofen.WebServiceClient.QUAREBEXCashManagementService
{
    [XmlRoot(Namespace = "http://quarebex.com/CashManagementService")]
    public class ProductMixType
    {
    }

    [XmlRoot(Namespace = "http://quarebex.com/CashManagementService")]
    public class ItemCostsType
    {
    }
}

/*
 * WCF client for an inventory cost SOAP service, set up like CashManagementService by reusing its
 * binding and certificate helpers; each operation forwards to the channel.
 */
using System;
using System.ServiceModel;
using Brinofen.Contracts.QUAREBEXInventoryCostService;

namespace Brinofen.WebServiceClient.QUAREBEX
{
    [ServiceContract(Namespace = "http://quarebex.com/InventoryCostService")]
    [XmlSerializerFormat]
    public interface IInventoryCostService
    {
        [OperationContract]
        void ImportInventoryCostSummary(InventoryCostSummaryType inventoryCostSummary);

        [OperationContract]
        void ImportInventoryCostDetails(InventoryCostDetailsType inventoryCostDetails);
    }

    public class InventoryCostService : ClientBase<IInventoryCostService>, IInventoryCostService
    {
        public InventoryCostService(String endpointAddress, String clientCertificate)
            : base(CashManagementService.CreateBinding(clientCertificate), new EndpointAddress(endpointAddress))
        {
            CashManagementService.UseClientCertificate(ClientCredentials, clientCertificate);
        }

        public void ImportInventoryCostSummary(InventoryCostSummaryType inventoryCostSummary)
        {
            Channel.ImportInventoryCostSummary(inventoryCostSummary);
        }

        public void ImportInventoryCostDetails(InventoryCostDetailsType inventoryCostDetails)
        {
            Channel.ImportInventoryCostDetails(inventoryCostDetails);
        }
    }
}

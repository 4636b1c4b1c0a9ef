/*
 * WCF client for a cash management SOAP service, whose messages XmlSerializer writes from the
 * attribute-annotated types. Each operation forwards to the channel. CreateBinding and
 * UseClientCertificate derive transport security and the client certificate from one string, and
 * InventoryCostService reuses both.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using Brinofen.WebServiceClient.QUAREBEXCashManagementService;

namespace Brinofen.WebServiceClient.QUAREBEX
{
    [ServiceContract(Namespace = "http://quarebex.com/CashManagementService")]
    [XmlSerializerFormat]
    public interface ICashManagementService
    {
        [OperationContract]
        void ExportCashDaySummarySecure(CashDaySummaryType cashDaySummary);

        [OperationContract]
        void ExportMenuItemCostsSecure(ItemCostsType itemCosts);

        [OperationContract]
        void ExportProductMixSecure(ProductMixType productMix);

        [OperationContract]
        void ExportSalesSummaryIntervalsSecure(SalesSummaryType salesSummary);
    }

    public class CashManagementService : ClientBase<ICashManagementService>, ICashManagementService
    {
        public CashManagementService(String endpointAddress, String clientCertificate)
            : base(CreateBinding(clientCertificate), new EndpointAddress(endpointAddress))
        {
            // Credentials are filled in the constructor, before any call first uses Channel and
            // opens it.
            UseClientCertificate(ClientCredentials, clientCertificate);
        }

        public void ExportCashDaySummarySecure(CashDaySummaryType cashDaySummary)
        {
            Channel.ExportCashDaySummarySecure(cashDaySummary);
        }

        public void ExportMenuItemCostsSecure(ItemCostsType itemCosts)
        {
            Channel.ExportMenuItemCostsSecure(itemCosts);
        }

        public void ExportProductMixSecure(ProductMixType productMix)
        {
            Channel.ExportProductMixSecure(productMix);
        }

        public void ExportSalesSummaryIntervalsSecure(SalesSummaryType salesSummary)
        {
            Channel.ExportSalesSummaryIntervalsSecure(salesSummary);
        }

        internal static BasicHttpBinding CreateBinding(String clientCertificate)
        {
            // With no certificate name the binding uses plain HTTP without security; a name
            // switches to HTTPS transport with certificate client credentials, so the endpoint
            // must then be an https address.
            if (String.IsNullOrEmpty(clientCertificate))
            {
                // Int32.MaxValue lifts the small default limit on received message size.
                return new BasicHttpBinding(BasicHttpSecurityMode.None) { MaxReceivedMessageSize = Int32.MaxValue };
            }
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport) { MaxReceivedMessageSize = Int32.MaxValue };
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
            return binding;
        }

        internal static void UseClientCertificate(System.ServiceModel.Description.ClientCredentials credentials, String clientCertificate)
        {
            if (!String.IsNullOrEmpty(clientCertificate))
            {
                // Finds the certificate by subject name in the current user's personal store;
                // SetCertificate throws when none matches.
                credentials.ClientCertificate.SetCertificate(StoreLocation.CurrentUser, StoreName.My, X509FindType.FindBySubjectName, clientCertificate);
            }
        }
    }
}

using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Data.SqlClient;

using Brinofen.Exports.Interfaces;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Brinofen.WebServiceClient.QUAREBEX;

namespace Brinofen.Exports.ExportsDelivery.QUAREBEX
{
    /// <summary>
    /// 
    /// The Brinofen.Exports.ExportsDelivery.QUAREBEX library provides the functionality for the
    /// exports from inventory system to corporate financial system that are
    /// implemented through web service calls.
    /// 
    /// </summary>    
    public class SalesSummaryIntervalsExport : IWebServiceDelivery
    {
          /// <summary>
        /// Deserialize the XML file and make a SOAP call to the Service
        /// </summary>
        public void DeliveryFile(Int64 entityID, String fileName, String endpointAddress, String clientCertificate, String partnerId, String username, String password, String storeNumber)
        {
            // Declared outside the using block so the deserialized object stays in scope after the
            // reader is disposed.
            Brinofen.WebServiceClient.QUAREBEXCashManagementService.SalesSummaryType salesSummaryType;

            // Setup the web service endpoint
            CashManagementService cashManagerService = new CashManagementService(endpointAddress, clientCertificate);

            // The service is created outside the try, so a failure there skips both the exception
            // policy and the finally block.
            try
            {
                using (StreamReader sr = new StreamReader(fileName)) 
                {                    
                    // The file's root element must match the XML root of SalesSummaryType, or
                    // Deserialize throws InvalidOperationException.
                    var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Brinofen.WebServiceClient.QUAREBEXCashManagementService.SalesSummaryType));
                    salesSummaryType = (Brinofen.WebServiceClient.QUAREBEXCashManagementService.SalesSummaryType)serializer.Deserialize(sr);
                    sr.Close();
                }

                // Export the web service call
                cashManagerService.ExportSalesSummaryIntervalsSecure(salesSummaryType);
                return;
            }
            catch (Exception ex)
            {
                // A true result means "Service Policy" asks for a rethrow, and throw keeps the
                // original stack trace.
                if (ExceptionPolicy.HandleException(ex, "Service Policy"))
                {
                    throw;
                }
                // When no rethrow is asked for, the error is absorbed and the caller sees an
                // ordinary return, as after a delivery.
                return;
            }
            finally 
            {
                // Close the web Service link
                cashManagerService.Close();
            }
        }

        /// <summary>
        /// Only file delivery is supported here; this always throws.
        /// </summary>
        public void DeliverStream(String fileName, Stream stream, String endpointAddress, String clientCertificate, string partnerId, String password)
        {
            throw new NotSupportedException();
        }
    }
}

/*
 * Reads an impacting-event export file into an ImpactingEventExportData object with XmlSerializer
 * and posts that object to the given endpoint through the inherited basic-authentication REST
 * client. Parsing happens before the address and credentials are set, so a bad file stops delivery
 * before any request is made. Every failure goes to the exception-handling policy.
 */
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Brinofen.Administration.BusinessObjects.Export;
using Brinofen.Exports.Interfaces;
using Brinofen.Web.HttpClient;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Brinofen.Exports.ExportsDelivery.QUAREBEX
{
    public class ImpactingEventRESTExport : BasicAuthenticationRestClient, IWebServiceDelivery
    {
        

        public void DeliveryFile(long entityID, string fileName, string endpointAddress, string clientCertificate, string partnerId,
                                              string username, string password, string storeNumber)
        {
            try
            {
                ImpactingEventExportData impactingEventData = DeserializeFromFile(fileName);

                ResourceURI = endpointAddress;
                SetCredentials(username, password );

                this.Post(impactingEventData);
                
                
            }
            catch (Exception ex)
            {
                // Rethrown only when the "Service Policy" asks for it; otherwise the failure is
                // swallowed and the method returns normally.
                if (ExceptionPolicy.HandleException(ex, "Service Policy"))
                    throw;

            }
        }

        private ImpactingEventExportData DeserializeFromFile(string fileName)
        {
            
            XmlSerializer serializer = new XmlSerializer(typeof(ImpactingEventExportData));
            // The reader is disposed as soon as Deserialize returns or throws. Malformed XML, or a
            // root that doesn't match the type, makes Deserialize throw InvalidOperationException.
            using (XmlReader reader = XmlReader.Create(fileName))
            {
                return (ImpactingEventExportData)serializer.Deserialize(reader);
            }
        }
        #region IWebServiceDelivery Members

        public void DeliverStream(string fileName, Stream stream, string endpointAddress, string clientCertificate, string partnerId, string password)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

/*
 * Reads a single suggested order from an XML file and posts it to the REST endpoint, using the
 * given username and password for basic authentication. The endpoint and credentials are set on
 * this instance just before the Post. Errors go through the Service Policy handler, which decides
 * between rethrowing and swallowing.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Data.SqlClient;

using Brinofen.Exports.Interfaces;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Brinofen.BusinessObjects;
using Brinofen.Ordering.BusinessObjects;
using Brinofen.Services;
using Brinofen.Web.HttpClient;
using Brinofen.Ordering.BusinessObjects.Ordering;

namespace Brinofen.Exports.ExportsDelivery.QUAREBEX
{
    public class SuggestedOrderExport : BasicAuthenticationRestClient, IWebServiceDelivery
    {
        public void DeliveryFile(long entityID, string fileName, string endpointAddress, string clientCertificate, string partnerId, string username, string password, string storeNumber)
        {
            try
            {
                SuggestedOrder suggestedOrder = this.DeserializeFromFile(fileName);
                this.ResourceURI = endpointAddress;
                this.SetCredentials(username, password);
                this.Post<SuggestedOrder>(suggestedOrder);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Service Policy"))
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// There is no empty-file check here, unlike the offsite sales location export. An empty or
        /// malformed file makes XmlSerializer throw InvalidOperationException, which DeliveryFile
        /// hands to the exception policy.
        /// </summary>
        private SuggestedOrder DeserializeFromFile(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SuggestedOrder));

            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(fileName))
            {
                return (SuggestedOrder)serializer.Deserialize(reader);
            }
        }

        public void DeliverStream(string fileName, Stream stream, string endpointAddress, string clientCertificate, string partnerId, string password)
        {
            throw new NotSupportedException();
        }
    }
}

/*
 * Reads an XML export file, turns it into JSON text with Json.NET and posts that text to the given
 * endpoint through the inherited basic-authentication REST client. The address and credentials are
 * set just before the post.
 */
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Brinofen.Exports.Interfaces;
using Brinofen.Web.HttpClient;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Xml;

namespace Brinofen.Exports.ExportsDelivery.QUAREBEX
{
    public class GenericBasicAuthenticationExport : BasicAuthenticationRestClient, IWebServiceDelivery
    {
        public void DeliveryFile(long entityID, string fileName, string endpointAddress, string clientCertificate, string partnerId,
                                              string username, string password, string storeNumber)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Clearing the resolver stops the loader from fetching external resources, such as
                // DTDs, that the file refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileName);

                string jsonText = JsonConvert.SerializeXmlNode(xmlDoc);

                ResourceURI = endpointAddress;
                SetCredentials(username, password );

                this.Post(jsonText);
            }
            catch (Exception ex)
            {
                // Rethrows only when the "Service Policy" asks for it; otherwise the error is
                // swallowed and the caller sees a normal return.
                if (ExceptionPolicy.HandleException(ex, "Service Policy"))
                    throw;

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

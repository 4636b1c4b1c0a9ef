using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Data.SqlClient;

using Brinofen.Exports.Interfaces;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Brinofen.Inventory.BusinessObjects;
using Brinofen.Web.HttpClient;

namespace Brinofen.Exports.ExportsDelivery.QUAREBEX
{
    /// <summary>
    /// 
    /// The Brinofen.Exports.ExportsDelivery.QUAREBEX library provides the functionality for the
    /// exports from inventory system to corporate financial system that are
    /// implemented through Rest Calls.
    /// 
    /// </summary>    
    public class TransferExport : BasicAuthenticationRestClient, IWebServiceDelivery
    {
        /// <summary>
        /// Deserialize the XML file and make a REST to the Service
        /// </summary>
        public void DeliveryFile(Int64 entityID, String fileName, String endpointAddress, String clientCertificate, String partnerId, String username, String password, String storeNumber)
        {
            try
            {
                // Declared outside the using block so the deserialized object stays in scope after
                // the reader is disposed.
                Brinofen.Inventory.BusinessObjects.TransferExport transferExport = null;

                // A missing file throws FileNotFoundException here, and it goes through the
                // exception policy below.
                using (StreamReader sr = new StreamReader(fileName))
                {
                    // The file's root element must match the XML root of the TransferExport
                    // business object, or Deserialize throws.
                    var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Brinofen.Inventory.BusinessObjects.TransferExport));
                    transferExport = (Brinofen.Inventory.BusinessObjects.TransferExport)serializer.Deserialize(sr);
                    sr.Close();
                }
                // Lets get this party started
                this.ResourceURI = endpointAddress;
                // The endpoint and credentials are set only after the file has been read, so a bad
                // file sends nothing.
                this.SetCredentials(username, password);
                this.Post<Brinofen.Inventory.BusinessObjects.TransferExport>(transferExport);
            }
            catch (Exception ex)
            {
                // A true result means "Service Policy" asks for a rethrow; otherwise the error is
                // absorbed and the caller sees an ordinary return.
                if (ExceptionPolicy.HandleException(ex, "Service Policy"))
                {
                    throw;
                }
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

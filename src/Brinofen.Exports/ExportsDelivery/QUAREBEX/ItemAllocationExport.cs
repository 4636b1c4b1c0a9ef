/*
 * Reads a file holding a list of item allocations, deserializes it into ItemAllocationExportData
 * objects and posts the list to the given endpoint through the inherited basic-authentication REST
 * client. The address and credentials are set just before the post. Errors from reading, parsing
 * or posting all pass to the exception-handling policy.
 */
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Brinofen.Exports.Interfaces;
using Brinofen.Inventory.BusinessObjects;
using Brinofen.Web.HttpClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Brinofen.Exports.ExportsDelivery.QUAREBEX
{
    public class ItemAllocationExport : BasicAuthenticationRestClient, IWebServiceDelivery
    {
        public void DeliveryFile(long entityID, string fileName, string endpointAddress, string clientCertificate, string partnerId,
                                              string username, string password, string storeNumber)
        {
            try
            {
                
                // This is null when the file is 3 bytes or shorter, and that null is still passed
                // to Post below.
                List<ItemAllocationExportData> itemAllocationData = DeserializeFromFile(fileName);

                ResourceURI = endpointAddress;
                SetCredentials(username, password );


                this.Post(itemAllocationData);
            }
            catch (Exception ex)
            {
                // Rethrown only when the "Service Policy" asks for it; otherwise the method
                // returns normally.
                if (ExceptionPolicy.HandleException(ex, "Service Policy"))
                    throw;

            }
        }

        private List<ItemAllocationExportData> DeserializeFromFile(string fileName)
        {
            // FileInfo.Length throws FileNotFoundException for a missing file, and that exception
            // ends up in the catch block of DeliveryFile.
            FileInfo file = new FileInfo(fileName);

            if (file.Length > 3)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<ItemAllocationExportData>));

                using (XmlReader reader = XmlReader.Create(fileName))
                {
                    return (List<ItemAllocationExportData>)serializer.Deserialize(reader);
                }
            }
            else
            {
                return null;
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

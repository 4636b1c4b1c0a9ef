/*
 * Reads a list of offsite sales location records from an XML file and posts it as one request to
 * the REST endpoint with basic authentication credentials. The endpoint and credentials are set on
 * the instance before Post is called. Failures go through the Service Policy handler, which
 * rethrows or swallows them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Data.SqlClient;

using Brinofen.Exports.Interfaces;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Brinofen.Administration.BusinessObjects.Export;
using Brinofen.Web.HttpClient;
using System.Xml;

namespace Brinofen.Exports.ExportsDelivery.QUAREBEX
{
    public class OffsiteSalesLocationExport : BasicAuthenticationRestClient, IWebServiceDelivery
    {
        public void DeliveryFile(long entityID, string fileName, string endpointAddress, string clientCertificate, string partnerId, string username, string password, string storeNumber)
        {
            try
            {
                var rootItemList = this.DeserializeFromFile(fileName);
                this.ResourceURI = endpointAddress;
                this.SetCredentials(username, password);
                this.Post(rootItemList);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Service Policy"))
                {
                    throw;
                }
            }
        }

        private List<OffsiteSalesLocationExportData> DeserializeFromFile(string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName); //check for empty file
            // A file of three bytes or fewer counts as empty, such as one holding only a UTF-8
            // byte order mark. Such a file yields null, and that null is still handed to Post.
            if (fileInfo.Length > 3)  //checks for empty file. XML must be open/close tag length +3
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<OffsiteSalesLocationExportData>));
                using (XmlReader reader = XmlReader.Create(fileName))
                {
                    return (List<OffsiteSalesLocationExportData>)serializer.Deserialize(reader);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Stream delivery is not offered by this export.
        /// </summary>
        public void DeliverStream(string fileName, Stream stream, string endpointAddress, string clientCertificate, string partnerId, string password)
        {
            throw new NotSupportedException();
        }
    }
}

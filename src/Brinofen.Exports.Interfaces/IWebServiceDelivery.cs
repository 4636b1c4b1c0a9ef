/*
 * Contract for sending export output to a web service endpoint: either a named file for an entity,
 * with credentials and a store number, or an open stream under a file name.
 */
using System.IO;

namespace Brinofen.Exports.Interfaces
{
    public interface IWebServiceDelivery
    {
        void DeliveryFile(long entityID, string fileName, string endpointAddress, string clientCertificate, string partnerId, string username, string password, string storeNumber);

        void DeliverStream(string fileName, Stream stream, string endpointAddress, string clientCertificate, string partnerId, string password);
    }
}

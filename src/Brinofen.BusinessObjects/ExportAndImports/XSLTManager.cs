/*
 * Holds one export definition entirely as strings: name, export type and method, XSLT text, output
 * folder, file name, delivery type and endpoint, client certificate, partner ID and login.
 */
namespace Brinofen.BusinessObjects.ExportAndImports
{
    public class XSLTManager
    {
        public long XSLTManagerID { get; set; }

        public string Name { get; set; }

        public string ExportType { get; set; }

        public string ExportMethod { get; set; }

        public string XSLT { get; set; }

        public string OutputFolder { get; set; }

        public string FileName { get; set; }

        public string DeliveryType { get; set; }

        public string EndpointAddress { get; set; }

        public string ClientCertificate { get; set; }

        public string PartnerId { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}

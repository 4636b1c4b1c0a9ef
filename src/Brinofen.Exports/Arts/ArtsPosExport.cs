/*
 * Builds the ARTS POSLog for one entity and business day through the IArtsPosLog service resolved
 * from the IoC container. It then serializes the log to an XmlDocument with the ARTS namespace as
 * the default, unprefixed namespace. The two methods differ only in whether a manager ID and the
 * entity's local time are passed on to the log builder.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Brinofen.Common;
using Brinofen.Common.Serialization;

namespace Brinofen.Exports.Arts
{
    public class ArtsPosExport
    {
        public static XmlDocument GetArtsForExport(long entityID, DateTime businessDay)
        {
            // Passing null for both trailing arguments is what separates this plain export from
            // the high-watermark variant below.
            POSLogType posLog = IoC.Resolve<IArtsPosLog>()
                                                    .GetArtsFinanceForExport(entityID, businessDay, null, null);
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "http://www.nrf-arts.org/IXRetail/namespace/");
            return new SerializationHelper().SerializeToXmlDocument(posLog, namespaces);
        }

        public static XmlDocument GetArtsForExportWithHighWatermark(long entityID, DateTime businessDay, 
            long XSLTManagerID, DateTime entityLocalTime)
        {
            POSLogType posLog = IoC.Resolve<IArtsPosLog>()
                .GetArtsFinanceForExport(entityID, businessDay, XSLTManagerID, entityLocalTime);
            
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "http://www.nrf-arts.org/IXRetail/namespace/");
            return new SerializationHelper().SerializeToXmlDocument(posLog, namespaces);
        }
    }
}

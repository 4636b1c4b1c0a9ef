/*
 * Serializes an object with XmlSerializer into an in-memory XmlDocument, optionally with given
 * namespace prefixes. A null object yields null rather than an empty document.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Brinofen.Common.Serialization
{
    public class SerializationHelper
    {
        public XmlDocument SerializeToXmlDocument(object obj)
        {
            return SerializeToXmlDocument(obj, null);
        }

        public XmlDocument SerializeToXmlDocument(object obj, XmlSerializerNamespaces namespaces)
        {
            if (obj == null)
            {
                return null;
            }
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, obj, namespaces);
                // Rewinds after writing; otherwise Load would start at the stream's end and find
                // no content.
                stream.Position = 0;
                XmlDocument document = new XmlDocument();
                document.Load(stream);
                return document;
            }
        }
    }
}

/*
 * Converts a LINQ to XML document into an XmlDocument by loading it through a reader over the
 * XDocument, with no string step.
 */
using System.Xml;
using System.Xml.Linq;

namespace Brinofen.Common.Utils
{
    public static class XmlExtensions
    {
        public static XmlDocument ToXmlDocument(this XDocument document)
        {
            XmlDocument xmlDocument = new XmlDocument();
            using (XmlReader reader = document.CreateReader())
            {
                xmlDocument.Load(reader);
            }
            return xmlDocument;
        }
    }
}

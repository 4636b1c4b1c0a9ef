/*
 * Declares XmlSerializer types in the HR-XML and XML Signature namespaces: person names, contact
 * methods, a choice enum and a signature transform.
 */
using System;
using System.Xml.Serialization;

namespace Brinofen.Exports.HRXml.AlleliaHRXml {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ns.hr-xml.org/2007-04-15")]
    public partial class PersonNameType {
        public string FormattedName { get; set; }

        public string GivenName { get; set; }

        public string FamilyName { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ns.hr-xml.org/2007-04-15")]
    public partial class ContactMethodType {
        public string Use { get; set; }

        public string InternetEmailAddress { get; set; }
    }

    /// <summary>
    /// A different type from the Arts ItemsChoiceType4 despite the shared name, since it lives in
    /// another C# namespace; it is kept out of schemas.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ns.hr-xml.org/2007-04-15", IncludeInSchema=false)]
    public enum ItemsChoiceType4 {
        Applicable,
        TravelConsiderations,
        TravelFrequency,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public partial class TransformType {
        /// <summary>
        /// Each string becomes its own XPath element with no wrapper; Algorithm is written as an
        /// anyURI attribute with its text unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("XPath")]
        public string[] XPath { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string Algorithm { get; set; }
    }
}

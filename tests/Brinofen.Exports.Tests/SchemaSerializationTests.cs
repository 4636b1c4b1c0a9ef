/*
 * Round-trips generated schema types for ARTS POSLog and HR-XML through XmlSerializer. Each test
 * builds an object graph, serializes it with the schema namespace as the default namespace, checks
 * the root element name, then deserializes the text and compares field values.
 */
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using Brinofen.Exports.Arts;
using Brinofen.Exports.HRXml.AlleliaHRXml;
using Xunit;

namespace Brinofen.Exports.Tests
{
    public class SchemaSerializationTests
    {
        private const string ArtsNamespace = "http://www.nrf-arts.org/IXRetail/namespace/";
        private const string HRXmlNamespace = "http://ns.hr-xml.org/2007-04-15";

        private static string Serialize(XmlSerializer serializer, object value, string xmlNamespace)
        {
            var namespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the schema namespace makes it the default namespace, so
            // elements are written without a prefix; passing an explicit set also stops
            // XmlSerializer from adding its xsi and xsd declarations.
            namespaces.Add(string.Empty, xmlNamespace);
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, value, namespaces);
                return writer.ToString();
            }
        }

        private static T Deserialize<T>(XmlSerializer serializer, string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        [Fact]
        public void ArtsTransactionWithControlTransactionTotalsRoundTrips()
        {
            var transaction = new POSLogTransaction
            {
                Items = new object[] { new BusinessUnitComplexType { UnitID = new BusinessUnitCommonData { Value = "1234" } } },
                WorkstationID = "POS1",
                SequenceNumber = 42,
                Items3 = new object[]
                {
                    new POSLogControlTransaction
                    {
                        // Items and ItemsElementName are parallel arrays: entry 0 of
                        // ItemsElementName, TillMovement, names the element written for entry 0 of
                        // Items, so both need the same length and order.
                        Items = new object[]
                        {
                            new POSLogControlTransactionTillMovement
                            {
                                Action = "Out",
                                Total = new[] { new POSLogTotals { Amount = new AmountCommonData { Value = 125.50m }, Count = "3" } }
                            }
                        },
                        ItemsElementName = new[] { ItemsChoiceType2.TillMovement }
                    }
                }
            };

            // XmlRootAttribute renames the root to Transaction in the ARTS namespace, replacing
            // the name the serializer would take from the type.
            var serializer = new XmlSerializer(typeof(POSLogTransaction), new XmlRootAttribute("Transaction") { Namespace = ArtsNamespace });
            var xml = Serialize(serializer, transaction, ArtsNamespace);
            var root = XDocument.Parse(xml).Root;
            Assert.Equal(ArtsNamespace, root.Name.NamespaceName);
            // The control transaction held in Items3 must be written as a ControlTransaction child
            // of the root, in the same namespace.
            Assert.NotNull(root.Element(XName.Get("ControlTransaction", ArtsNamespace)));

            var read = Deserialize<POSLogTransaction>(serializer, xml);
            Assert.Equal("1234", ((BusinessUnitComplexType)Assert.Single(read.Items)).UnitID.Value);
            // SequenceNumber is an unsigned long, hence the 42UL.
            Assert.Equal(42UL, read.SequenceNumber);
            var control = (POSLogControlTransaction)Assert.Single(read.Items3);
            Assert.Equal(ItemsChoiceType2.TillMovement, Assert.Single(control.ItemsElementName));
            var movement = (POSLogControlTransactionTillMovement)Assert.Single(control.Items);
            Assert.Equal("Out", movement.Action);
            var total = Assert.Single(movement.Total);
            Assert.Equal(125.50m, total.Amount.Value);
            Assert.Equal("3", total.Count);
        }

        [Fact]
        public void HRXmlReferencesRoundTrip()
        {
            var references = new ReferencesType
            {
                Reference = new[]
                {
                    new ReferenceType1
                    {
                        type = "Professional",
                        PersonName = new PersonNameType { GivenName = "Ana", FamilyName = "Lopez" },
                        ContactMethod = new[] { new ContactMethodType { Use = "business", InternetEmailAddress = "ana@example.com" } }
                    }
                }
            };

            // There is no root override here, so the type's own mapping must produce the root name
            // References in the HR-XML namespace, as checked below.
            var serializer = new XmlSerializer(typeof(ReferencesType));
            var xml = Serialize(serializer, references, HRXmlNamespace);
            Assert.Equal(XName.Get("References", HRXmlNamespace), XDocument.Parse(xml).Root.Name);

            var reference = Assert.Single(Deserialize<ReferencesType>(serializer, xml).Reference);
            Assert.Equal("Professional", reference.type);
            Assert.Equal("Lopez", reference.PersonName.FamilyName);
            var contact = Assert.Single(reference.ContactMethod);
            Assert.Equal("ana@example.com", contact.InternetEmailAddress);
        }
    }
}

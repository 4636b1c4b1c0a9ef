/*
 * Shapes a ConfigData XML document for XmlSerializer: a schema version and timestamp, then lists
 * of accounts, offsite accounts with addresses, and petty cash categories, with all IDs held as
 * text.
 */
using System;
using System.Xml.Serialization;

namespace Brinofen.Exports.ClientExports.QUAREBEX
{
    [XmlRoot("ConfigData", IsNullable = false)]
    public class ConfigDataType
    {
        public string SchemaVersionNumber { get; set; }

        public DateTime CreationUTCTimestamp { get; set; }

        /// <summary>
        /// Without XmlElement, each array is written inside a wrapper named after the property,
        /// e.g. InformAccounts containing one InformAccount element per entry; a null array omits
        /// the wrapper.
        /// </summary>
        public InformAccount[] InformAccounts { get; set; }

        public OffsiteInformAccount[] OffsiteInformAccounts { get; set; }

        public InformPettyCashCategory[] InformPettyCashCategories { get; set; }
    }

    public class InformAccount
    {
        public string InformAccountID { get; set; }

        public string Name { get; set; }
    }

    public class OffsiteInformAccount
    {
        public string OffsiteInformAccountId { get; set; }

        public string Name { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string City { get; set; }

        public string County { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }
    }

    public class InformPettyCashCategory
    {
        public string Number { get; set; }

        public string Name { get; set; }
    }
}

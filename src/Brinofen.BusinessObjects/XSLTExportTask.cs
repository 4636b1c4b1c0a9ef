using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brinofen.Common.Domain;

namespace Brinofen.BusinessObjects
{
    public class XSLTExportTask
    {
        public long ExportEntityID { get; set; }

        public DateTime ExportStartDate { get; set; }

        public DateTime ExportEndDate { get; set; }

        public long VendorID { get; set; }

        [XmlIgnore]
        public List<ValidationResult> ValidationResults { get; set; } = new List<ValidationResult>();
    }
}

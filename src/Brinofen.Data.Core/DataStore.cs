using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Brinofen.BusinessObjects;

namespace Brinofen.Data.Core
{
    public class DataStore
    {
        public static DataStore Current { get; set; } = new DataStore();

        public List<AuditItem> AuditItems { get; set; } = new List<AuditItem>();

        public List<Configuration> Configurations { get; set; } = new List<Configuration>();

        public List<Entity> Entities { get; set; } = new List<Entity>();

        public List<MxDay> MxDays { get; set; } = new List<MxDay>();

        public List<Brinofen.BusinessObjects.Reporting.Exports.ArtsTransactionSummary> ArtsTransactionSummaries { get; set; } = new List<Brinofen.BusinessObjects.Reporting.Exports.ArtsTransactionSummary>();

        public List<Brinofen.BusinessObjects.Reporting.Exports.ArtsPosSalesItem> ArtsPosSalesItems { get; set; } = new List<Brinofen.BusinessObjects.Reporting.Exports.ArtsPosSalesItem>();

        public List<Brinofen.BusinessObjects.Reporting.Exports.ArtsSpeedOfService> ArtsSpeedOfServices { get; set; } = new List<Brinofen.BusinessObjects.Reporting.Exports.ArtsSpeedOfService>();

        public List<Brinofen.BusinessObjects.Sales.TransactionPayment> TransactionPayments { get; set; } = new List<Brinofen.BusinessObjects.Sales.TransactionPayment>();

        public List<Brinofen.BusinessObjects.Sales.TransactionDiscount> TransactionDiscounts { get; set; } = new List<Brinofen.BusinessObjects.Sales.TransactionDiscount>();

        public List<Brinofen.BusinessObjects.Utilities.CurrencyInfo> CurrencyInfos { get; set; } = new List<Brinofen.BusinessObjects.Utilities.CurrencyInfo>();

        public List<PollPos> PollPoses { get; set; } = new List<PollPos>();

        public List<AccSystem> AccSystems { get; set; } = new List<AccSystem>();

        public List<XSLTManagerHighWatermark> XSLTManagerHighWatermarks { get; set; } = new List<XSLTManagerHighWatermark>();

        public List<AutoNotificationMessage> AutoNotificationMessages { get; set; } = new List<AutoNotificationMessage>();

        public List<MxLogEntry> MxLogEntries { get; set; } = new List<MxLogEntry>();

        public static DataStore Load(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataStore));
            using (FileStream stream = File.OpenRead(path))
            {
                return (DataStore)serializer.Deserialize(stream);
            }
        }

        public void Save(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataStore));
            using (FileStream stream = File.Create(path))
            {
                serializer.Serialize(stream, this);
            }
        }
    }
}

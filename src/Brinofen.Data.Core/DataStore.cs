using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Brinofen.BusinessObjects;

namespace Brinofen.Data.Core
{
    using Configuration = Brinofen.BusinessObjects.Configuration;

    public class DataStore
    {
        public static DataStore Current { get; set; } = new DataStore();

        public List<AuditItem> AuditItems { get; set; } = new List<AuditItem>();

        public List<Configuration> Configurations { get; set; } = new List<Configuration>();

        public List<Entity> Entities { get; set; } = new List<Entity>();

        public List<MxDay> MxDays { get; set; } = new List<MxDay>();

        public List<Brinofen.BusinessObjects.BaseSystem.Rules.RuleGroupDefinition> RuleGroupDefinitions { get; set; } = new List<Brinofen.BusinessObjects.BaseSystem.Rules.RuleGroupDefinition>();

        public List<Brinofen.BusinessObjects.ExportAndImports.SafetyStockExportVendorRule> SafetyStockExportVendorRules { get; set; } = new List<Brinofen.BusinessObjects.ExportAndImports.SafetyStockExportVendorRule>();

        public List<TransactionSummary> TransactionSummaries { get; set; } = new List<TransactionSummary>();

        public List<Period> Periods { get; set; } = new List<Period>();

        public List<OperatorShift> OperatorShifts { get; set; } = new List<OperatorShift>();

        public List<Brinofen.QUAREBEX.BusinessObjects.OnAccountSalesSummary> OnAccountSalesSummaries { get; set; } = new List<Brinofen.QUAREBEX.BusinessObjects.OnAccountSalesSummary>();

        public List<Brinofen.Inventory.BusinessObjects.InventoryItemDetails> InventoryItemDetails { get; set; } = new List<Brinofen.Inventory.BusinessObjects.InventoryItemDetails>();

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

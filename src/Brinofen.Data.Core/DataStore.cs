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

        public List<ProductMixAdditionalInfo> ProductMixAdditionalInfos { get; set; } = new List<ProductMixAdditionalInfo>();

        public List<SalesItemCost> SalesItemCosts { get; set; } = new List<SalesItemCost>();

        public List<BankingClose> BankingCloses { get; set; } = new List<BankingClose>();

        public List<Brinofen.Inventory.BusinessObjects.Custom.Export.FoodDonationExport> FoodDonationExports { get; set; } = new List<Brinofen.Inventory.BusinessObjects.Custom.Export.FoodDonationExport>();

        public List<Brinofen.BusinessObjects.CashManagement.TransactionCashDeposit> TransactionCashDeposits { get; set; } = new List<Brinofen.BusinessObjects.CashManagement.TransactionCashDeposit>();

        public List<Brinofen.BusinessObjects.CashManagement.FinancialLinkedGroups> FinancialLinkedGroups { get; set; } = new List<Brinofen.BusinessObjects.CashManagement.FinancialLinkedGroups>();

        public List<AutoNotification> AutoNotifications { get; set; } = new List<AutoNotification>();

        public List<Culture> Cultures { get; set; } = new List<Culture>();

        public List<Translation> Translations { get; set; } = new List<Translation>();

        public List<Brinofen.QUAREBEX.BusinessObjects.Customer> Customers { get; set; } = new List<Brinofen.QUAREBEX.BusinessObjects.Customer>();

        public List<Brinofen.QUAREBEX.BusinessObjects.OffsiteLocation> OffsiteLocations { get; set; } = new List<Brinofen.QUAREBEX.BusinessObjects.OffsiteLocation>();

        public List<GLAccount> GLAccounts { get; set; } = new List<GLAccount>();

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

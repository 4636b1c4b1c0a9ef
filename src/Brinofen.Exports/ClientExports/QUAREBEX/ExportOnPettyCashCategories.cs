/*
 * Exports an entity's restaurant-usage GL accounts as petty cash categories in an XML
 * configuration document, with schema version "1" and a UTC timestamp. The account that the entity
 * has configured as its cash variance account is excluded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Brinofen.BusinessObjects;
using Brinofen.Common.Serialization;
using Brinofen.Services;

namespace Brinofen.Exports.ClientExports.QUAREBEX
{
    public class OnPettyCashCategories
    {
        private long EntityId { get; set; }

        public OnPettyCashCategories(long entityId)
        {
            EntityId = entityId;
        }

        public static XmlDocument Export(long entityId)
        {
            var onPettyCashCategoriesExport = new OnPettyCashCategories(entityId);
            var exportData = onPettyCashCategoriesExport.GenerateExport();
            var serializationHelper = new SerializationHelper();
            return serializationHelper.SerializeToXmlDocument(exportData);
        }

        protected virtual ConfigDataType GenerateExport()
        {
            return new ConfigDataType()
            {
                SchemaVersionNumber = "1",
                CreationUTCTimestamp = DateTime.UtcNow,
                InformPettyCashCategories = GetCategories()
            };
        }

        protected virtual InformPettyCashCategory[] GetCategories()
        {
            // The exclusion list holds one entry, the configured cash variance account number. It
            // is matched against GLAccountNumber by exact string equality.
            var glCodesToRemove = new List<string>();
            // Cash Variance GLAccount
            string cashVarianceAccount = ConfigurationService.GetConfigurationString(ConfigurationEnum.CashVarianceGLAccount, EntityId);
            glCodesToRemove.Add(cashVarianceAccount);

            // EntityId is narrowed to int for this call. In the default unchecked context, values
            // above int.MaxValue wrap around.
            var restaurantGLAccounts = ChartOfAccountsService.ListAccountsByMxUsageWithDefaultsByEntityId((int) EntityId, (int)GLAccount.EGLAccountMXUsage.Restaurant);
            
            // RemoveAll drops every account with a matching number, including duplicates. The
            // remaining accounts keep the order the service returned.
            restaurantGLAccounts.RemoveAll(x => glCodesToRemove.Contains(x.GLAccountNumber));

            return restaurantGLAccounts.Select(category => new InformPettyCashCategory {Number = category.GLAccountNumber, Name = category.GLAccountName}).ToArray();
        }
    }
}

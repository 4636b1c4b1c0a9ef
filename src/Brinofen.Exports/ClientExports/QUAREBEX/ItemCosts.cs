/*
 * Exports the food and paper cost per menu item for one entity and business day as XML.
 * GenerateExport reads the store number from the lazily loaded entity and fills MenuItems from a
 * reader-based query wrapped in SalesItemCostsList. Each row is mapped to ItemID, FoodCost and
 * PaperCost.
 */
using Brinofen.BusinessObjects;
using Brinofen.Common.Domain;
using Brinofen.Common.Serialization;
using Brinofen.Data.Core.Reporting.Exports;
using Brinofen.Exports.Interfaces;
using Brinofen.Services;
using Brinofen.WebServiceClient.QUAREBEXCashManagementService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brinofen.Exports.ClientExports.QUAREBEX
{
    public class ItemCosts 
    {
        protected long EntityId { get; set; }
        protected DateTime BusinessDay { get; set; }

        private Entity _entity;
        /// <summary>
        /// The entity is loaded on first access and cached after that. A null result is not cached,
        /// so StoreNumber access in GenerateExport would throw NullReferenceException for an
        /// unknown id.
        /// </summary>
        protected Entity Entity => _entity ?? (_entity = EntityService.GetEntityByEntityID(EntityId, true));

        public ItemCosts(long entityId, DateTime businessDay)
        {
            EntityId = entityId;
            BusinessDay = businessDay;
        }

        public static System.Xml.XmlDocument Export(long entityId, DateTime businessDay) 
        {
            var itemCosts = new ItemCosts(entityId, businessDay);
            var exportData = itemCosts.GenerateExport();
            var serializationHelper = new SerializationHelper();
            return serializationHelper.SerializeToXmlDocument(exportData);
        }

        public ItemCostsType GenerateExport() 
        {
            return new ItemCostsType
            {
                LocationNumber = Entity.StoreNumber,
                EffectiveDate = BusinessDay,
                MenuItems = GetItemCostsDetails(),
            }; 
        }
        /// <summary>
        /// Produces one menu item per query row and keeps the row order. If there are no rows the
        /// array is empty.
        /// </summary>
        private ItemCostsTypeMenuItem[] GetItemCostsDetails()
        {
            var itemCostsTypeMenuItems = new List<ItemCostsTypeMenuItem>();
            var salesItemCostsList = ListSalesItemCosts();
            foreach (var salesItemCost in salesItemCostsList)
            {
                itemCostsTypeMenuItems.Add(new ItemCostsTypeMenuItem
                {
                    FoodCost = salesItemCost.FoodCost,
                    PaperCost = salesItemCost.PaperCost,
                    ItemID = salesItemCost.ItemCode
                });
            }
            return itemCostsTypeMenuItems.ToArray();
        } 
        private SalesItemCostsList ListSalesItemCosts()
        {
            // The query is run with the same entity and business day that head the export.
            return new SalesItemCostsList(QUAREBEXCashManagementExport.qryRENVATECTransactionSalesItem_ListFoodPaperCostByEntityDate_Reader
                (EntityId, BusinessDay));
        }
    }
}

/*
 * Collects point-of-sale sales items for one transaction at one entity, ordered by sales-item id.
 */
using System;
using System.Linq;
using Brinofen.BusinessObjects.Reporting.Exports;
using Brinofen.Data.Core;
using Brinofen.Services.Interfaces.Reporting.Exports;

namespace Brinofen.Services
{
    public class ArtsTransactionSalesItemService : IArtsTransactionSalesItemService
    {
        public ArtsPosSalesItemList GetPosSalesItemByEntityIDTransactionSummaryID(long transactionSummaryID, long entityID, DateTime transactionDate, long exportEntityID, long accSystemID)
        {
            ArtsPosSalesItemList list = new ArtsPosSalesItemList();
            // The transaction summary id is compared with each item's SystemTransactionID, and the
            // entity must match too; an empty list means no items.
            list.AddRange(DataStore.Current.ArtsPosSalesItems
                .Where(i => i.SystemTransactionID == transactionSummaryID && i.EntityID == entityID)
                .OrderBy(i => i.TransactionSalesItemID));
            return list;
        }
    }
}

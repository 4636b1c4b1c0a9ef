/*
 * Contract for listing the point-of-sale sales items of one transaction at an entity.
 */
using System;
using Brinofen.BusinessObjects.Reporting.Exports;

namespace Brinofen.Services.Interfaces.Reporting.Exports
{
    public interface IArtsTransactionSalesItemService
    {
        ArtsPosSalesItemList GetPosSalesItemByEntityIDTransactionSummaryID(long transactionSummaryID, long entityID, DateTime transactionDate, long exportEntityID, long accSystemID);
    }
}

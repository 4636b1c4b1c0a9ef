/*
 * Produces a stock count XML export for an entity, or turns a date range into one queued export
 * event per applied count. Export takes the single-count path when it is given a positive count
 * location ID. That path loads the applied count rows and the count header, sums the rows onto the
 * entity's stock report items, and builds a StockCount element with one CountedItem per item.
 * Otherwise Export finds the trading-day range, raises an export queue event for each count found
 * and returns an empty document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.Common.ExtensionMethods;
using Brinofen.Common.Utils;
using Brinofen.Exports.Interfaces.ClientSpecific.QUAREBEX;
using Brinofen.Inventory.BusinessObjects;
using Brinofen.Inventory.Data.Interfaces;
using Brinofen.Inventory.Services.Interfaces;
using Brinofen.Services;
using Brinofen.Services.Interfaces;
using MxEnums = Brinofen.BusinessObjects.MxEnums;

namespace Brinofen.Exports.ClientExports.QUAREBEX
{
    public class StockCountExport : IStockCountExport
    {
        private readonly IEntityItemRepository _entityItemRepository;
        private readonly IEntityService _entityService;
        private readonly IEntityTimeService _entityTimeService;
        private readonly IMxDayService _mxDayService;
        private readonly ITransactionStockCountLocationService _transactionStockCountLocationService;
        private readonly ITransactionStockCountLocationRepository _transactionStockCountLocationRepository;

        public StockCountExport(IEntityItemRepository entityItemRepository, IEntityService entityService, IEntityTimeService entityTimeService, ITransactionStockCountLocationService transactionStockCountLocationService, ITransactionStockCountLocationRepository transactionStockCountLocationRepository, IMxDayService mxDayService)
        {
            _entityItemRepository = entityItemRepository;
            _entityService = entityService;
            _entityTimeService = entityTimeService;
            _transactionStockCountLocationService = transactionStockCountLocationService;
            _transactionStockCountLocationRepository = transactionStockCountLocationRepository;
            _mxDayService = mxDayService;
        }

        /// <summary>
        /// Callers get count data only when stockCountLocationId is positive. Zero or a negative ID
        /// selects every count applied in the date range, and the XmlDocument returned on that path
        /// has no content.
        /// </summary>
        public XmlDocument Export(int xsltExportTaskId, long entityId, long stockCountLocationId, DateTime appliedOnOrAfter, DateTime appliedOnOrBefore)
        {
            var xmlDoc = new XmlDocument();
            if (stockCountLocationId > 0)
            {
                xmlDoc = GetStockCountByEntityIdStockCountLocationId(entityId, stockCountLocationId);
            }
            else
            {
                RaiseEventForEachCountInRange(xsltExportTaskId, entityId, appliedOnOrAfter, appliedOnOrBefore);
            }

            return xmlDoc;
        }

        private void RaiseEventForEachCountInRange(int xsltExportTaskId, long entityId, DateTime dateFrom, DateTime dateTo)
        {
            // A MinValue bound from the service means no trading-day time was found. The start
            // then falls back to the raw dateFrom and the end to the day after dateTo, so a dateTo
            // at midnight of one day becomes midnight of the next and counts applied during that
            // last day are included.
            var entityTradingDateRange = _mxDayService.GetOpenCloseForTradingDateRange(entityId, dateFrom, dateTo);
            entityTradingDateRange.Start = entityTradingDateRange.Start == DateTime.MinValue ? dateFrom : entityTradingDateRange.Start;
            entityTradingDateRange.End = entityTradingDateRange.End == DateTime.MinValue ? dateTo.AddDays(1) : entityTradingDateRange.End;
            
            var stockCountLocation = _transactionStockCountLocationService.GetByApplyDate(entityId, entityTradingDateRange.Start, entityTradingDateRange.End); 
            foreach (var count in stockCountLocation)
            {
                // Each event carries the count's apply date as the business day and its ID as
                // LongKey. A missing apply date or ID becomes DateTime.MinValue or zero rather
                // than stopping the loop.
                var exportQueueParameter = new ExportQueueParameter
                {
                    BusinessDay = count.ApplyDate.GetValueOrDefault(),
                    EntityId = entityId,
                    LongKey = count.ID.GetValueOrDefault()
                };
                EventDrivenHandlerService.RaiseExportQueueEvent(xsltExportTaskId, exportQueueParameter, false);
            }
        }
        
        private XmlDocument GetStockCountByEntityIdStockCountLocationId(long entityId, long stockCountLocationId)
        {
            // The per-item applied rows and the count header are both read for the same location
            // ID, and the XML is built from the two together.
            var appliedCount = _transactionStockCountLocationService.GetAppliedCountByApplyDateForEntity(entityId, stockCountLocationId);
            var stockCountLocation = _transactionStockCountLocationRepository.GetStockCountForExport(stockCountLocationId);
            return GenerateXmlFromCountWithCosts(entityId, stockCountLocation, appliedCount);
        }
        
        private XmlDocument GenerateXmlFromCountWithCosts(long entityId, StockCountLocation stockCount, IEnumerable<CountWithCost> appliedCount)
        {
            // Only items that appear in the applied count are kept, so the export never lists
            // entity items that were not counted.
            var appliedCountItemIds = appliedCount.Select(x => x.ItemId).Distinct().ToList();
            var items = _entityItemRepository.GetEntityItemCommonDataForStockReports(entityId)
                .Where(x => appliedCountItemIds.Contains(x.ItemId)).ToList();
            
            foreach (var stockCountEntityItem in items)
            {
                // An item can have several applied rows, and their counts and on-hand quantities
                // are summed, so rows of 3 and 5 give a CurrentCount of 8.
                stockCountEntityItem.CurrentCount =
                    appliedCount.Where(x => x.ItemId == stockCountEntityItem.ItemId).Sum(x => x.Count);
                stockCountEntityItem.OnHandQuantity =
                    appliedCount.Where(x => x.ItemId == stockCountEntityItem.ItemId).Sum(x => x.OnHandQuantity);
                    
                // Count date and time are set only when the count has a reference number, and they
                // come from the item's first applied row. First cannot fail here, because every
                // kept item's ID was taken from appliedCount.
                if (stockCount.ReferenceNumber != null)
                {
                    var readyToApplyTime = appliedCount.First(x => x.ItemId == stockCountEntityItem.ItemId)
                        .ReadyToApplyTime;
                    if (readyToApplyTime != null)
                    {
                        stockCountEntityItem.CountDate = readyToApplyTime.Value.Date.ToString();
                        stockCountEntityItem.CountTime = readyToApplyTime.Value.TimeOfDay.ToString();
                    }
                }
            }

            var entity = _entityService.GetEntityByEntityID(entityId, true);

            return GenerateExportXml(stockCount, entity, items).ToXmlDocument();
        }

        internal XDocument GenerateExportXml(StockCountLocation stockCountLocation, Entity entity, IEnumerable<StockCountEntityItem> appliedStockCountEntityItems)
        {
            // A missing reference number is written as an empty attribute rather than left out.
            var referenceNumber = stockCountLocation.ReferenceNumber != null ? stockCountLocation.ReferenceNumber.Value.ToString() : string.Empty;
            
            // ExportTimestamp strips any UTC or local kind from the entity's local time, so it is
            // formatted as a plain wall-clock value. In each CountedItem, InventoryUnitQuantity is
            // the summed count. CountUnitQuantity multiplies that count by ItoRConversionRate, so
            // a rate of 12 and a count of 2 give 24, and SystemQuantity applies the same rate to
            // the on-hand quantity. InventoryCost is unit cost times count as a double, so 1.5
            // times 4 gives 6. A null brand, count date or count time becomes an empty attribute.
            return new XDocument(
                new XElement("StockCount",
                    new XAttribute("StockCountLocationId", stockCountLocation.ID.GetValueOrDefault()),
                    new XAttribute("AppliedTimestamp", stockCountLocation.ApplyDate.GetValueOrDefault().ToRoundTripFormat()),
                    new XAttribute("ExportTimestamp", DateTime.SpecifyKind(_entityTimeService.GetLocalEntityTime(entity.EntityID), DateTimeKind.Unspecified).ToRoundTripFormat()),
                    new XAttribute("StockCountType", ReplaceCustomStockCountType(stockCountLocation.StockCountType)),
                    new XAttribute("Store", entity.Entity),
                    new XAttribute("StoreNumber", entity.StoreNumber),
                    new XAttribute("ReferenceNumber", referenceNumber),
                    appliedStockCountEntityItems.Select(x => new XElement("CountedItem",
                        new XAttribute("ItemCode", x.ItemCode),
                        new XAttribute("ItemDescription", x.Description),
                        new XAttribute("Brand", x.Brand ?? string.Empty),
                        new XAttribute("CountDate", x.CountDate ?? string.Empty),
                        new XAttribute("CountTime", x.CountTime ?? string.Empty),
                        new XAttribute("CountUnitQuantity", x.ItoRConversionRate * x.CurrentCount),
                        new XAttribute("CountUnitDescription", x.UomDescription),
                        new XAttribute("InventoryUnitQuantity", x.CurrentCount),
                        new XAttribute("InventoryCost", (double)x.UnitCost * x.CurrentCount),
                        new XAttribute("SystemQuantity", x.ItoRConversionRate * x.OnHandQuantity)
                    ))
                )
            );
        }

        private string ReplaceCustomStockCountType(string countType)
        {
            // Rewrites a name such as Custom3 to Custom Count 3. The pattern matches anywhere in
            // the string and captures a single digit, and any other type passes through unchanged.
            Regex pattern = new Regex(@"Custom([0-9])");
            Match countTypeMatch = pattern.Match(countType);

            if (countTypeMatch.Success)
            {
                var countTypeNumber = countTypeMatch.Groups[1].Value;
                countType = $"Custom Count {countTypeNumber}";
            }
            return countType;
        }
    }
}

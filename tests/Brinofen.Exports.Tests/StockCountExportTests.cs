/*
 * Tests a stock count export that is resolved through IoC and runs against an in-memory DataStore.
 * Given one count location ID, it returns that count as XML with totals for each item. Given
 * location 0 and a date range, it returns empty XML and queues one export per count applied in the
 * range. Each test first calls Seed, which swaps in a fresh store holding one entity.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.Enums;
using Brinofen.Common;
using Brinofen.Data.Core;
using Brinofen.Exports.Interfaces.ClientSpecific.QUAREBEX;
using Brinofen.Inventory.BusinessObjects;
using Xunit;

namespace Brinofen.Exports.Tests
{
    public class StockCountExportTests
    {
        /// <summary>
        /// Every seeded count location and item belongs to this entity, and each Export call asks
        /// for it.
        /// </summary>
        private const long EntityId = 4;

        private static void Seed()
        {
            // A new store gives each test an empty data set, so rows added by the other test
            // cannot leak in.
            DataStore.Current = new DataStore();
            DataStore.Current.Entities.Add(new Entity { EntityID = EntityId, Entity = "Market Square", StoreNumber = "0404" });
        }

        [Fact]
        public void ExportsTheAppliedCountWithQuantitiesAndCostsSummedOverItsRows()
        {
            Seed();
            DateTime applied = new DateTime(2024, 5, 2, 22, 15, 0);
            DataStore.Current.StockCountLocations.Add(new StockCountLocation { ID = 31, EntityID = EntityId, ApplyDate = applied, StockCountType = "Custom2", ReferenceNumber = 7788 });
            DataStore.Current.StockCountEntityItems.Add(new StockCountEntityItem { EntityID = EntityId, ItemId = 1, ItemCode = "1001", Description = "Buns", Brand = "Bakery Co", UomDescription = "Case", ItoRConversionRate = 0.5, UnitCost = 2.5m });
            DataStore.Current.StockCountEntityItems.Add(new StockCountEntityItem { EntityID = EntityId, ItemId = 2, ItemCode = "1002", Description = "Cups", UomDescription = "Sleeve", ItoRConversionRate = 1, UnitCost = 0.1m });
            // Both rows for item 1 at location 31 are summed: counts 10+4=14 and on-hand 12+2=14.
            // The location 32 row is left out, and item 2 has no row at 31, so it yields no
            // CountedItem.
            DataStore.Current.CountWithCosts.Add(new CountWithCost { StockCountLocationID = 31, ItemId = 1, Count = 10, OnHandQuantity = 12, ReadyToApplyTime = new DateTime(2024, 5, 2, 21, 30, 0) });
            DataStore.Current.CountWithCosts.Add(new CountWithCost { StockCountLocationID = 31, ItemId = 1, Count = 4, OnHandQuantity = 2 });
            DataStore.Current.CountWithCosts.Add(new CountWithCost { StockCountLocationID = 32, ItemId = 2, Count = 99, OnHandQuantity = 99 });

            // A specific location ID with MinValue dates selects that single count.
            XElement stockCount = XDocument.Parse(IoC.Resolve<IStockCountExport>().Export(5, EntityId, 31, DateTime.MinValue, DateTime.MinValue).OuterXml).Root;

            Assert.Equal("31", (string)stockCount.Attribute("StockCountLocationId"));
            Assert.Equal("Custom Count 2", (string)stockCount.Attribute("StockCountType"));
            Assert.Equal("Market Square", (string)stockCount.Attribute("Store"));
            Assert.Equal("7788", (string)stockCount.Attribute("ReferenceNumber"));
            XElement buns = Assert.Single(stockCount.Elements("CountedItem"));
            Assert.Equal("1001", (string)buns.Attribute("ItemCode"));
            // Worked numbers: 14 units times the conversion rate 0.5 gives 7 count units, and 14
            // times the unit cost 2.5 gives 35. The on-hand 14 times 0.5 gives the system quantity
            // 7.
            Assert.Equal(14, (double)buns.Attribute("InventoryUnitQuantity"));
            Assert.Equal(7, (double)buns.Attribute("CountUnitQuantity"));
            Assert.Equal(35, (double)buns.Attribute("InventoryCost"));
            Assert.Equal(7, (double)buns.Attribute("SystemQuantity"));
            // Only one row has a ReadyToApplyTime, and its time of day is reported.
            Assert.Equal("21:30:00", (string)buns.Attribute("CountTime"));
        }

        [Fact]
        public void ADateRangeQueuesTheTaskOnceForEachCountAppliedInIt()
        {
            Seed();
            DataStore.Current.XSLTExportTasks.Add(new XSLTExportTask { TaskNameId = 5, QueueMessageType = (short)EventDrivenType.CONTINUOUS, QueueMessageDelay = 60 });
            DataStore.Current.StockCountLocations.Add(new StockCountLocation { ID = 41, EntityID = EntityId, ApplyDate = new DateTime(2024, 5, 1, 23, 0, 0), StockCountType = "Weekly" });
            DataStore.Current.StockCountLocations.Add(new StockCountLocation { ID = 42, EntityID = EntityId, ApplyDate = new DateTime(2024, 5, 3, 8, 0, 0), StockCountType = "Daily" });
            // Count 42 was applied at 08:00 on the end date and is still included. Count 43 falls
            // outside the range.
            DataStore.Current.StockCountLocations.Add(new StockCountLocation { ID = 43, EntityID = EntityId, ApplyDate = new DateTime(2024, 5, 9, 8, 0, 0), StockCountType = "Daily" });

            Assert.Equal(string.Empty, IoC.Resolve<IStockCountExport>().Export(5, EntityId, 0, new DateTime(2024, 5, 1), new DateTime(2024, 5, 3)).OuterXml);

            // There is one queue entry per count, keyed by its location ID, and the apply time
            // becomes BusinessDay.
            Assert.Equal(new long?[] { 41, 42 }, DataStore.Current.XSLTQueueExports.Select(q => q.LongKey).ToArray());
            Assert.All(DataStore.Current.XSLTQueueExports, q => Assert.Equal(5, q.XSLTExportTaskID));
            Assert.Equal(new DateTime(2024, 5, 3, 8, 0, 0), DataStore.Current.XSLTQueueExports[1].BusinessDay);
        }
    }
}

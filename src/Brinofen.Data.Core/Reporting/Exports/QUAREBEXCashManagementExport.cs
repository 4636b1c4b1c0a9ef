/*
 * Copies one entity's SalesItemCosts for one day into an in-memory three-column table and returns
 * it as an IDataReader.
 */
using System;
using System.Data;
using System.Linq;
using Brinofen.BusinessObjects;

namespace Brinofen.Data.Core.Reporting.Exports
{
    public static class QUAREBEXCashManagementExport
    {
        public static IDataReader qryRENVATECTransactionSalesItem_ListFoodPaperCostByEntityDate_Reader(long entityID, DateTime businessDay)
        {
            DataTable table = new DataTable();
            table.Columns.Add("ItemCode", typeof(string));
            table.Columns.Add("FoodCost", typeof(decimal));
            table.Columns.Add("PaperCost", typeof(decimal));
            // Both dates drop their time of day, so a businessDay of 10:30 matches costs stamped
            // 00:00 on that date; no match yields the columns but no rows.
            foreach (SalesItemCost cost in DataStore.Current.SalesItemCosts.Where(c => c.EntityID == entityID && c.BusinessDate.Date == businessDay.Date))
            {
                table.Rows.Add(cost.ItemCode, cost.FoodCost, cost.PaperCost);
            }
            return table.CreateDataReader();
        }
    }
}

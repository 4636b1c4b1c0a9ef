/*
 * Builds a list of sales item costs from every row of a data reader, mapping the ItemCode,
 * FoodCost and PaperCost columns by name. The using block disposes the reader once all rows are
 * read, or when a conversion throws, so the caller cannot reuse it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Brinofen.BusinessObjects;

namespace Brinofen.Common.Domain
{
    public class SalesItemCostsList : List<SalesItemCost>
    {
        public SalesItemCostsList(IDataReader reader)
        {
            using (reader)
            {
                while (reader.Read())
                {
                    Add(new SalesItemCost
                    {
                        ItemCode = Convert.ToString(reader["ItemCode"]),
                        FoodCost = Convert.ToDecimal(reader["FoodCost"]),
                        PaperCost = Convert.ToDecimal(reader["PaperCost"])
                    });
                }
            }
        }
    }
}

/*
 * Returns an entity's food donation rows whose apply date falls on the given day, comparing date
 * parts only; for instance, apply times of 09:00 and 14:30 on the requested day both match,
 * whatever time applyDate carries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Data.Core;
using Brinofen.Inventory.BusinessObjects.Custom.Export;
using Brinofen.Inventory.Services.Interfaces;

namespace Brinofen.Inventory.Services
{
    public class ExportService : IExportService
    {
        public List<FoodDonationExport> GetFoodDonationExportData(long entityID, DateTime applyDate)
        {
            return DataStore.Current.FoodDonationExports.Where(f => f.EntityID == entityID && f.ApplyDate.Date == applyDate.Date).ToList();
        }
    }
}

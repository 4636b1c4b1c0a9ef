/*
 * Contract for fetching an entity's food donation export rows for one apply date.
 */
using System;
using System.Collections.Generic;
using Brinofen.Inventory.BusinessObjects.Custom.Export;

namespace Brinofen.Inventory.Services.Interfaces
{
    public interface IExportService
    {
        List<FoodDonationExport> GetFoodDonationExportData(long entityID, DateTime applyDate);
    }
}

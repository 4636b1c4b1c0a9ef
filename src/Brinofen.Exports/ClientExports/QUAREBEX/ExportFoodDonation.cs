/*
 * Exports the food donation records for one entity and apply date by fetching them from the
 * inventory export service and serializing the resulting list to XML.
 */
using Brinofen.BusinessObjects;
using Brinofen.Common.Serialization;
using Brinofen.Inventory.BusinessObjects.Custom.Export;
using Brinofen.Inventory.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Xml;
using Brinofen.Common;

namespace Brinofen.Exports.ClientExports.QUAREBEX
{
    public class FoodDonation
    {
        private IExportService _exportService;
        private long EntityId { get; set; }
        private DateTime ApplyDate { get; set; }
        private IExportService ExportService => _exportService ?? (_exportService = IoC.Resolve<IExportService>());

        public FoodDonation(long entityId, DateTime applyDate)
        {
            EntityId = entityId;
            ApplyDate = applyDate;
        }

        public static XmlDocument Export(long entityId, DateTime applyDate)
        {
            var foodDonation = new FoodDonation(entityId, applyDate);
            var exportData = foodDonation.GenerateExport();
            var serializationHelper = new SerializationHelper();
            return serializationHelper.SerializeToXmlDocument(exportData);
        }

        /// <summary>
        /// Passes the entity and apply date through unchanged, so any filtering or ordering is done
        /// by the service.
        /// </summary>
        private List<FoodDonationExport> GenerateExport()
        {
            return ExportService.GetFoodDonationExportData(EntityId, ApplyDate);
        }
    }
}

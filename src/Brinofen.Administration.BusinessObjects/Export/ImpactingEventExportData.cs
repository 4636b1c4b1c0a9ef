/*
 * Carries one store's named event and its start and end dates for export, with no logic.
 */
using System;

namespace Brinofen.Administration.BusinessObjects.Export
{
    public class ImpactingEventExportData
    {
        public string StoreNumber { get; set; }

        public string EventName { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}

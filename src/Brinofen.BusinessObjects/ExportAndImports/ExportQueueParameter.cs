/*
 * Carries the filters for queuing an export: entity and entity type, business day and date span,
 * and optional ownership, system, vendor and key values.
 */
using System;

namespace Brinofen.BusinessObjects.ExportAndImports
{
    public class ExportQueueParameter
    {
        public long EntityId { get; set; }

        public short? EntityTypeId { get; set; }

        public DateTime BusinessDay { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool IgnoreEntityCheck { get; set; }

        public long? EntityOwnershipId { get; set; }

        public long? AccSystemID { get; set; }

        public long ExportEntityId { get; set; }

        /// <summary>
        /// The three keys are nullable or strings, so any of them can be left unset.
        /// </summary>
        public int? IntegerKey { get; set; }

        public long? LongKey { get; set; }

        public string StringKey { get; set; }

        public long? VendorId { get; set; }
    }
}

/*
 * Records one service event and its time for a transaction summary, with an optional clerk and
 * driver.
 */
using System;

namespace Brinofen.BusinessObjects.Reporting.Exports
{
    public class ArtsSpeedOfService
    {
        public long TransactionSummaryID { get; set; }

        public string ServiceEvent { get; set; }

        public DateTime ServiceTime { get; set; }

        /// <summary>
        /// Nullable, so a missing clerk or driver stays distinct from 0.
        /// </summary>
        public int? ClerkID { get; set; }

        public string ClerkName { get; set; }

        public int? DriverID { get; set; }

        public string DriverName { get; set; }
    }
}

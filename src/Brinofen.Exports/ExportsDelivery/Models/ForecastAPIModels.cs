namespace Brinofen.Exports.ExportsDelivery.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Class to represent the API's result set for the Forecast API route
    /// </summary>
    public class Forecast
    {
        /// <summary>
        /// Store code
        /// </summary>
        public string StoreNumber { get; set; }

        /// <summary>
        /// The business day the forecast is for (there can & will be multiple intevals for the same trading date/business day)
        /// </summary>
        public DateTime BusinessDay { get; set; }

        /// <summary>
        /// Forecasted transaction count
        /// </summary>
        public double TransactionCount { get; set; }

        /// <summary>
        /// Forecasted sales
        /// </summary>
        public double Sales { get; set; }

        /// <summary>
        /// Breakdown by interval
        /// </summary>
        public IEnumerable<ForecastInterval> Details { get; set; }

    }

    /// <summary>
    /// Class to represent each interval in the forecast result set
    /// </summary>
    public class ForecastInterval
    {
        /// <summary>
        /// Start of the given interval
        /// </summary>
        public DateTime InvervalStart { get; set; }

        /// <summary>
        /// Transaction count for the given interval
        /// </summary>
        public double TransactionCount { get; set; }

        /// <summary>
        /// Sales for the given interval
        /// </summary>
        public double Sales { get; set; }

        /// <summary>
        /// An integer representation of the service type
        /// </summary>
        public int ServiceType { get; set; }

        /// <summary>
        /// Name representation of the service type (in sync with what's above)
        /// </summary>
        public string ServiceTypeName { get; set; }
    }
}

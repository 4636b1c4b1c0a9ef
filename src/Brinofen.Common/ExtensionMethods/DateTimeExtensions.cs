/*
 * Formats a DateTime with the round-trip "o" pattern under the invariant culture, so the text
 * never varies by locale.
 */
using System;
using System.Globalization;

namespace Brinofen.Common.ExtensionMethods
{
    public static class DateTimeExtensions
    {
        public static string ToRoundTripFormat(this DateTime value)
        {
            return value.ToString("o", CultureInfo.InvariantCulture);
        }
    }
}

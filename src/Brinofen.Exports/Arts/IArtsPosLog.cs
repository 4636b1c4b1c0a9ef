/*
 * Contract that builds a POSLogType for an entity's business day, with an optional manager ID and
 * entity local time.
 */
using System;

namespace Brinofen.Exports.Arts
{
    public interface IArtsPosLog
    {
        POSLogType GetArtsFinanceForExport(long entityId, DateTime businessDay, long? XSLTManagerId, DateTime? entityLocalTime);
    }
}

/*
 * Returns true with an empty message when no operator shift for the entity and business day is
 * open; otherwise false, with a message naming each open shift as clerk name, "shift", number,
 * comma-separated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Services.Audit
{
    public class ShiftValidationService
    {
        public static bool ValidateQUAREBEXOperatorShiftsForExport(long entityID, DateTime businessDay, out string message)
        {
            List<OperatorShift> openShifts = DataStore.Current.OperatorShifts.Where(s => s.EntityID == entityID && s.BusinessDay.Date == businessDay.Date && !s.IsClosed).ToList();
            message = openShifts.Count == 0 ? string.Empty
                : "Operator shifts are not closed: " + string.Join(", ", openShifts.Select(s => s.ClerkName + " shift " + s.ShiftNumber));
            return openShifts.Count == 0;
        }
    }
}

/*
 * Reads float data for an entity and business day, comparing dates without their time part.
 */
using System;
using System.Linq;
using Brinofen.BusinessObjects.Cash;
using Brinofen.Data.Core;

namespace Brinofen.Services.Cash
{
    public static class BankingFloatCountService
    {
        /// <summary>
        /// Keeps only movements of the given movementType; the list is empty when none match.
        /// </summary>
        public static FloatMovementList ListFloatMovement(long entityId, DateTime businessDay, short movementType, bool summarised)
        {
            FloatMovementList list = new FloatMovementList();
            list.AddRange(DataStore.Current.FloatMovements
                .Where(m => m.EntityID == entityId && m.BusinessDay.Date == businessDay.Date && m.MovementType == movementType));
            return list;
        }

        public static decimal GetChangeFundBalanceByEntityDate(long entityId, DateTime businessDay)
        {
            // Adds the amounts of all float counts for that day; with no counts the sum is zero.
            return DataStore.Current.BankingFloatCounts
                .Where(c => c.EntityID == entityId && c.BusinessDay.Date == businessDay.Date)
                .Sum(c => c.Amount);
        }
    }
}

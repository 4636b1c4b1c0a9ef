/*
 * Records one movement for an entity and day with its amount and two custom values, plus a list
 * type.
 */
using System;
using System.Collections.Generic;

namespace Brinofen.BusinessObjects.Cash
{
    public class FloatMovement
    {
        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        /// <summary>
        /// A raw short code, not an enum.
        /// </summary>
        public short MovementType { get; set; }

        public decimal Amount { get; set; }

        public decimal Custom1 { get; set; }

        public decimal Custom2 { get; set; }
    }

    public class FloatMovementList : List<FloatMovement>
    {
    }
}

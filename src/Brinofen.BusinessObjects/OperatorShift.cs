/*
 * Records a clerk's shift number for an entity and day, and whether the shift is closed.
 */
using System;

namespace Brinofen.BusinessObjects
{
    public class OperatorShift
    {
        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        public string ClerkName { get; set; }

        public int ShiftNumber { get; set; }

        public bool IsClosed { get; set; }
    }
}

/*
 * Groups reimbursements under one petty cash transaction ID. The list starts empty, so it is not
 * null unless a caller sets it to null.
 */
using System.Collections.Generic;

namespace Brinofen.BusinessObjects.Cash
{
    public class TransactionPettyCashReimbursable
    {
        public long TransactionPettyCashId { get; set; }

        public List<PettyCashReimbursement> Reimbursements { get; set; } = new List<PettyCashReimbursement>();
    }
}

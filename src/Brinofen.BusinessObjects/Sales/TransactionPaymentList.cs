/*
 * A named list type of TransactionPayment items that adds no members.
 */
using System.Collections.Generic;

namespace Brinofen.BusinessObjects.Sales
{
    public class TransactionPaymentList : List<TransactionPayment>
    {
    }
}

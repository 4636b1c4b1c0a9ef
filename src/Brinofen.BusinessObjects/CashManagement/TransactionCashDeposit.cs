/*
 * Records one deposit for an entity, date and shift, with the operator, deposit amounts, register
 * sales and cash over.
 */
using System;

namespace Brinofen.BusinessObjects.CashManagement
{
    public class TransactionCashDeposit
    {
        public long TransactionCashDepositID { get; set; }

        public long EntityID { get; set; }

        public DateTime BusinessDate { get; set; }

        public string DepositType { get; set; }

        public int OperatorID { get; set; }

        public string OperatorName { get; set; }

        public long ShiftNumber { get; set; }

        /// <summary>
        /// CashDeposit and Amt_Skims are double while the other amounts are decimal, so C# needs an
        /// explicit cast to combine them.
        /// </summary>
        public double CashDeposit { get; set; }

        public decimal CheckDeposit { get; set; }

        public double Amt_Skims { get; set; }

        public decimal RegisterSales { get; set; }

        public decimal CashOver { get; set; }
    }
}

/*
 * Links one cash deposit ID to a financial type, a description, an integer operation code and an
 * amount.
 */
namespace Brinofen.BusinessObjects.CashManagement
{
    public class FinancialLinkedGroups
    {
        public long TransactionCashDepositID { get; set; }

        public FinancialType.Type FinancialType { get; set; }

        public string FgDescription { get; set; }

        public int FgOperation { get; set; }

        public decimal Amount { get; set; }
    }
}

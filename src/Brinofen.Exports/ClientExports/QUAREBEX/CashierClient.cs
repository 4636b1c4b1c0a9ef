namespace Brinofen.Exports.ClientExports.QUAREBEX
{
    /// <summary>
    /// Plain data holder; CashierName stays null until assigned, since no constructor sets it.
    /// </summary>
    public class Cashier
    {
        public int CashierID { get; set; }

        public string CashierName { get; set; }
    }
}

namespace Brinofen.QUAREBEX.Services
{
    public class OnAccountSalesService
    {
    }
}

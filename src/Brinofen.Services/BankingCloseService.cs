namespace Brinofen.Services
{
    public class BankingCloseService
    {
    }
}

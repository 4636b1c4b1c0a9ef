namespace Brinofen.Services
{
    public class TransactionSummaryService
    {
    }
}

namespace Brinofen.Services
{
    public class PeriodDetailService
    {
    }
}

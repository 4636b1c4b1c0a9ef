namespace Brinofen.Services
{
    public class AutoNotificationService
    {
    }
}

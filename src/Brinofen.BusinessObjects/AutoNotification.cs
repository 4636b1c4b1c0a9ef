namespace Brinofen.BusinessObjects
{
    public class AutoNotification
    {
        public enum AutoNotificationType
        {
            SimpleNotification
        }
    }
}

/*
 * Immutable pair of a result type and a message, whose GetLogMessage joins them as "Type:
 * Message"; for example Error with "bad date" gives "Error: bad date".
 */
namespace Brinofen.Common.Domain
{
    public class ValidationResult
    {
        public enum ResultType
        {
            Error
        }

        public ValidationResult(ResultType type, string message)
        {
            Type = type;
            Message = message;
        }

        public ResultType Type { get; private set; }

        public string Message { get; private set; }

        public string GetLogMessage()
        {
            return Type + ": " + Message;
        }
    }
}

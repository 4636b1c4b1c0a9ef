/*
 * Wraps returned data with an error code and an optional message; the one-argument constructor
 * sets the error code to 0.
 */
namespace Brinofen.Contracts
{
    public class ServiceResponse<T>
    {
        public ServiceResponse(T data) : this(data, 0)
        {
        }

        public ServiceResponse(T data, int errorCode)
        {
            Data = data;
            ErrorCode = errorCode;
        }

        public T Data { get; set; }

        public int ErrorCode { get; set; }

        public string Message { get; set; }
    }
}

/*
 * Holds whether an operation succeeded and a message, and the one-argument constructor sets
 * Message to an empty string, not null.
 */
namespace VELTADEX.Contracts
{
    public class Result : IResult
    {
        public bool Success { get; }
        public string Message { get; }

        public Result(bool success)
            : this(success, string.Empty)
        {
        }

        public Result(bool success, string message)
        {
            Success = success;
            Message = message;
        }
    }
}

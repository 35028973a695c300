namespace VELTADEX.Contracts
{
    /// <summary>
    /// Outcome of an operation: whether it succeeded and, when it did not, why.
    /// </summary>
    public interface IResult
    {
        bool Success { get; }
        string Message { get; }
    }
}

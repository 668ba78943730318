namespace PrideZa.AppErrorHandler.Exceptions;

/// <summary>A web API refused a request because its request limit was reached; the response tells the limit.</summary>
public sealed class ApiTooManyRequestsException(ApiTooManyRequestsException.TooManyRequestsResponse response)
    : Exception($"Too many requests: the limit is {response.Limit}.")
{
    public TooManyRequestsResponse Response { get; } = response;

    /// <summary>The API's answer to a request over its limit.</summary>
    public sealed record TooManyRequestsResponse(int Limit);
}

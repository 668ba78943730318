namespace PrideZa.ZennefenGrpcLink;

/// <summary>The link cannot reach the Zennefen application; the inner exception says why.</summary>
public class ApiConnectionFailedException : Exception
{
	public ApiConnectionFailedException(Exception inner)
		: base(inner.Message, inner)
	{
	}
}

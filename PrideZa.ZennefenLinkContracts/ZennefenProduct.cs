namespace PrideZa.ZennefenLinkContracts;

/// <summary>The Zennefen application a link serves.</summary>
public enum ZennefenProduct
{
	Rfem,
	Rstab,
}

public static class ZennefenProductExtensions
{
	/// <summary>The name the product's process runs under.</summary>
	public static string ProcessName(this ZennefenProduct product) => product switch
	{
		ZennefenProduct.Rfem => "RFEM6",
		ZennefenProduct.Rstab => "RSTAB9",
		_ => throw new ArgumentOutOfRangeException(nameof(product), product, null),
	};
}

/// <summary>The version of a running Zennefen application, as its executable states it.</summary>
public sealed record ZennefenProgramVersion(int Major, int Minor, int Build)
{
	public override string ToString() => $"{Major}.{Minor:00}.{Build:0000}";
}

/// <summary>A connect attempt with an API key: the connected application, or why it was refused.</summary>
public sealed record ZennefenConnectResult<TApp>(TApp? App, string? ErrorMessage)
	where TApp : class;

/// <summary>What the link asks of the user and what it tells them.</summary>
public interface IZennefenGrpcLinkDialogs
{
	/// <summary>
	/// Asks for the API key until <paramref name="connect"/> accepts one; null when the user gives up.
	/// </summary>
	TApp? AskApiKeyAndConnect<TApp>(Func<string, Task<ZennefenConnectResult<TApp>>> connect, bool forModelCoordinator)
		where TApp : class;

	void ShowApiKeyRefused(string? serverDetail);

	void ShowNoModelOpen();

	string UnsupportedVersion(ZennefenProgramVersion version);

	string NoServerAnswer(int port, TimeSpan timeout);

	string NoServerListening();
}

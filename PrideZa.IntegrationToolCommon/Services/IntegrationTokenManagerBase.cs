using PrideZa.Common.Tools;

namespace PrideZa.IntegrationToolCommon.Services;

/// <summary>
/// The API key of one integration: kept in the credential store under <see cref="CredentialKey"/>, and
/// kept there again whenever the integration accepts it.
/// </summary>
public abstract class IntegrationTokenManagerBase
{
	private readonly IWindowsCredentialManager _credentialManager;
	private readonly Func<string, Task<bool>> _validateViaGrpc;

	/// <param name="validateViaGrpc">Asks the integration's gRPC server whether it accepts the key.</param>
	protected IntegrationTokenManagerBase(IWindowsCredentialManager credentialManager, Func<string, Task<bool>> validateViaGrpc)
	{
		_credentialManager = credentialManager;
		_validateViaGrpc = validateViaGrpc ?? throw new ArgumentNullException(nameof(validateViaGrpc));
	}

	/// <summary>The name the key is kept under in the credential store.</summary>
	protected abstract string CredentialKey { get; }

	/// <summary>The header an HTTP integration sends the key in; empty for one validated over gRPC.</summary>
	protected abstract string ApiKeyHeader { get; }

	/// <summary>The path an HTTP integration validates the key at; empty for one validated over gRPC.</summary>
	protected abstract string ValidationPath { get; }

	/// <summary>The path an HTTP integration reports its health at; null when it has none.</summary>
	protected abstract string? HealthCheckPath { get; }

	/// <summary>The key kept in the credential store; null when none is kept.</summary>
	public string? GetApiKey() => _credentialManager.LoadToken(CredentialKey);

	/// <summary>Whether the integration accepts the key; an accepted key is kept.</summary>
	public async Task<bool> ValidateApiKeyAsync(string apiKey)
	{
		if (string.IsNullOrWhiteSpace(apiKey) || !await _validateViaGrpc(apiKey))
		{
			return false;
		}

		_credentialManager.SaveToken(CredentialKey, apiKey);
		return true;
	}
}

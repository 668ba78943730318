namespace PrideZa.Common.Tools;

/// <summary>The credential store the integration tools keep their API keys and addresses in, one secret per name.</summary>
public interface IWindowsCredentialManager
{
	/// <summary>The secret kept under the name; null when there is none.</summary>
	string? LoadToken(string key);

	/// <summary>
	/// A secret too long for one entry, kept in two halves under "&lt;key&gt;_1" and "&lt;key&gt;_2"; null
	/// when either half is missing.
	/// </summary>
	string? LoadHalvedToken(string key);

	/// <summary>Keeps the secret under the name, replacing what was kept there.</summary>
	void SaveToken(string key, string token);

	void DeleteToken(string key);
}

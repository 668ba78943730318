/*
 * Declares what diagnostics ask about the current user: the user's name and unique identifier, the
 * environment type as text, whether preview mode is on, and one address for each remote service;
 * which values come back is left to each implementation.
 */
namespace PrideZa.Diagnostics
{
	/// <summary>The user's identity and the environment-dependent service addresses.</summary>
	public interface IIdeaCurrentUserInformationGetter
	{
		string GetUserName();

		string GetUniqueUserIdentifier();

		string GetIdeaEnvironmentTypeString();

		bool IsIdeaPreviewModeEnabled();

		string GetVersionUrlEnvironmentValue();

		string GetProjectShareUrlEnvironmentValue();

		string GetAuthUrlEnvironmentValue();

		string GetAccountApiUrlEnvironmentValue();

		string GetConDesignProposerUrlEnvironmentValue();

		string GetMlProxyUrlEnvironmentValue();

		string GetTroubleshootingUrlEnvironmentValue();

		string GetLauncherBackendUrlEnvironmentValue();

		string GetViewerUrlEnvironmentValue();

		string GetEltezaUrlEnvironmentValue();

		string GetTokenizationUrlEnvironmentValue();
	}
}

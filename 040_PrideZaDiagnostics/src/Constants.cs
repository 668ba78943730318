namespace PrideZa.Diagnostics
{
	/// <summary>Global scope tag names that diagnostics also keep in fields of their own.</summary>
	public static class Constants
	{
		public const string IdeaUserLoginSentryTagName = "idea.user.login";

		public const string IdeaLicenseEditionSentryTagName = "idea.license.edition";
	}
}

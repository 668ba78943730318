using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Server.Core.Storage
{
	/// <summary>
	/// Matches an account across login surfaces, which can hand back different ids/emails for the same
	/// user. The logined admin backend mints a "nalp_"-prefixed userId, while the SignalR identity is
	/// most often the bare desktop metadata id with only the email matching - an exact id
	/// compare then denies a legitimate owner/collaborator. Match on either strict-normalized id or email.
	/// </summary>
	public static class ShareIdentity
	{
		private const string NalpPrefix = "nalp_";

		public static string NormalizeId(string id)
		{
			string raw = (id ?? string.Empty).Trim();
			return raw.StartsWith(NalpPrefix, System.StringComparison.OrdinalIgnoreCase) ? raw.Substring(NalpPrefix.Length) : raw;
		}

		public static bool SameId(string a, string b)
		{
			string left = NormalizeId(a);
			return left.Length > 0 && string.Equals(left, NormalizeId(b), System.StringComparison.Ordinal);
		}

		public static bool SameEmail(string a, string b)
		{
			string left = (a ?? string.Empty).Trim();
			return left.Length > 0 && string.Equals(left, (b ?? string.Empty).Trim(), System.StringComparison.OrdinalIgnoreCase);
		}

		public static bool Matches(ShareAccess access, string userId, string userEmail)
		{
			return SameId(access.User.Id, userId) || SameEmail(access.User.Email, userEmail);
		}
	}
}

namespace PrideZa.Multiplayer.Server.Core.Auth;

/// <summary>
/// How this host authenticates the multiplayer API.
/// </summary>
public sealed class MultiplayerAuthOptions
{
	/// <summary>
	/// Environment variable naming the mode. Deliberately namespaced (<c>MULTIPLAYER__AUTH</c>)
	/// rather than bare <c>AUTH</c>, so that another host's own auth switch cannot silently
	/// disarm this server's.
	/// </summary>
	public const string ModeVariable = "MULTIPLAYER__AUTH";

	/// <summary>
	/// Explicit opt-in required to run with auth turned off entirely. Kept as its own knob so
	/// that "disabled" on the same line is never a one-word change from a deployed, unprotected
	/// server.
	/// </summary>
	public const string AllowAnonymousVariable = "MULTIPLAYER__AUTH_ALLOW_ANONYMOUS";

	/// <summary>
	/// If set directly rather than through FromEnvironment, Mode starts at Disabled, the enum's
	/// zero value. The anonymous opt-in is checked only in ParseMode.
	/// </summary>
	public MultiplayerAuthMode Mode { get; set; }

	/// <summary>JWT authority. Production mode.</summary>
	public string? Authority { get; set; }

	/// <summary>
	/// HMAC-SHA256 signing key for locally-issued dev tokens. LocalDev mode only. Must never
	/// be shared with a production deployment: it is the whole trust root there.
	/// </summary>
	public string? DevSigningKey { get; set; }

	/// <summary>Issuer claim stamped on and required of dev tokens (LocalDev mode).</summary>
	public string DevIssuer { get; set; } = "multiplayer-local-dev";

	/// <summary>Reads mode/key/authority from the environment. Auth mode has no default and must be set explicitly; an unset or unrecognised mode throws.</summary>
	public static MultiplayerAuthOptions FromEnvironment()
	{
		// This does not call Validate. Callers must call it to catch a mode whose authority or key
		// is missing.
		return new MultiplayerAuthOptions
		{
			Mode = ParseMode(Environment.GetEnvironmentVariable(ModeVariable)),
			Authority = Environment.GetEnvironmentVariable("MULTIPLAYER__AUTH_AUTHORITY")
				?? Environment.GetEnvironmentVariable("AUTH_AUTHORITY"),
			DevSigningKey = Environment.GetEnvironmentVariable("MULTIPLAYER__AUTH_DEVKEY"),
		};
	}

	private static MultiplayerAuthMode ParseMode(string? mode)
	{
		if (string.IsNullOrWhiteSpace(mode))
		{
			throw new InvalidOperationException(
				$"{ModeVariable} is not set and has no default. Set it to 'production' (validate JWTs against " +
				$"{ModeVariable.Replace("__AUTH", "__AUTH_AUTHORITY")}), 'localdev' (validate locally-signed dev tokens " +
				$"from {ModeVariable.Replace("__AUTH", "__AUTH_DEVKEY")}), or 'disabled'/'off' together with " +
				$"{AllowAnonymousVariable}=true. The server refuses to start rather than serve every route anonymously.");
		}

		// Trimmed and case-insensitive: " Production " is accepted.
		switch (mode.Trim().ToLowerInvariant())
		{
			case "production":
				return MultiplayerAuthMode.Production;

			case "localdev":
				return MultiplayerAuthMode.LocalDev;

			case "off" or "disabled":
				// Auth off is a legitimate local/demo/test state and so
				// stays expressible — but never on one setting and never by default. Requiring a second, independent opt-in
				// means "disabled" typed on the SAME LINE as production config is not one word away from shipping an
				// unprotected server.
				if (!IsAnonymousOptIn())
				{
					throw new InvalidOperationException(
						$"{ModeVariable}='{mode}' turns authentication off entirely, which additionally " +
						$"requires the explicit opt-in {AllowAnonymousVariable}=true. Set both only for a " +
						$"deliberately anonymous local or demo run, never for a deployed environment.");
				}

				// Falls through to the return below, which is the only path to Disabled.
				break;

			default:
				throw new InvalidOperationException(
					$"{ModeVariable}='{mode}' is not a recognised authentication mode. Accepted values: " +
					$"'production', 'localdev', 'disabled'/'off'.");
		}

		return MultiplayerAuthMode.Disabled;
	}

	private static bool IsAnonymousOptIn()
	{
		string? opt = Environment.GetEnvironmentVariable(AllowAnonymousVariable);
		// Only "true", in any case and with surrounding spaces trimmed, counts. "1" or "yes" do
		// not.
		return string.Equals(opt?.Trim(), "true", StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>Throws on a half-configured real mode rather than running open.</summary>
	public void Validate()
	{
		// Disabled passes without any check. DevIssuer has a default, so it is never checked.
		if (Mode == MultiplayerAuthMode.Production && string.IsNullOrWhiteSpace(Authority))
		{
			throw new InvalidOperationException(
				$"{ModeVariable}=production requires a non-empty Authority " +
				$"({ModeVariable.Replace("__AUTH", "__AUTH_AUTHORITY")} / AUTH_AUTHORITY). Without it the " +
				$"server cannot validate JWTs and every request would fail as if auth were down. Set the " +
				$"Authority for this environment, or use a different auth mode.");
		}

		if (Mode == MultiplayerAuthMode.LocalDev && string.IsNullOrWhiteSpace(DevSigningKey))
		{
			throw new InvalidOperationException(
				$"LocalDev auth mode requires a DevSigningKey ({ModeVariable.Replace("__AUTH", "__AUTH_DEVKEY")}).");
		}
	}
}

public enum MultiplayerAuthMode
{
	/// <summary>No authentication. Every caller is anonymous. <b>Not valid</b> for a deployment.</summary>
	Disabled,

	/// <summary>Validate JWTs against <see cref="MultiplayerAuthOptions.Authority"/>.</summary>
	Production,

	/// <summary>
	/// Validate locally-signed JWTs against <see cref="MultiplayerAuthOptions.DevSigningKey"/>.
	/// The signing key is the shared secret.
	/// </summary>
	LocalDev,
}

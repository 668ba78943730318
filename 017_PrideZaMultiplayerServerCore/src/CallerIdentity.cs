using System.Security.Claims;

using PrideZa.Multiplayer.Contracts;

using PrideZa.Multiplayer.Server.Core.Auth;
using PrideZa.Multiplayer.Server.Core.Sharing;
using PrideZa.Multiplayer.Server.Core.Storage;

using Microsoft.AspNetCore.Http;

namespace PrideZa.Multiplayer.Server.Core;

/// <summary>
/// Trusted-identity resolution for the hub endpoints of <see cref="SyncHub"/>.
/// Kept independent of the hub <c>Context</c> so it is unit-testable with a synthetic
/// <see cref="ClaimsPrincipal"/>.
/// </summary>
public static class CallerIdentity
{
	/// <summary>
	/// The only JWT claims a verified e-mail is read from, in preference order. A fixed,
	/// standard list - it never takes a name as a caller-named override.
	/// </summary>
	private static readonly string[] EmailClaimTypes = { "email", "preferred_username", "upn", "unique_name" };

	/// <summary>
	/// The caller's <em>stable</em> identity: the JWT <c>sub</c> claim, or <c>null</c> when
	/// the connection is unauthenticated / the claim is absent.
	/// </summary>
	public static string? Id(ClaimsPrincipal? user)
	{
		if (user is null) return null;
		// Only the literal "sub" claim type is read. A principal that carries its subject under
		// any other claim type yields null here.
		return user.FindFirst("sub")?.Value;
	}
	/// <summary>
	/// The caller's verified e-mail - what permissions key on - or <c>null</c> when the token
	/// carries no usable e-mail claim. Each candidate is rejected unless it looks like an
	/// e-mail at all, a guard against a misconfigured token whose claim holds something else.
	/// </summary>
	public static string? Email(ClaimsPrincipal? user)
	{
		if (user is null) return null;
		foreach (string claimType in EmailClaimTypes)
		{
			string? claim = user.FindFirst(claimType)?.Value;
			// The first claim that is non-blank and contains '@' wins. For example, a
			// "preferred_username" without '@' is skipped and "upn" is tried next.
			if (!string.IsNullOrWhiteSpace(claim) && claim.Contains('@')) return claim;
		}
		return null;
	}
	/// <summary>
	/// Resolves the caller's e-mail from the directory when the JWT carries none: its
	/// <c>sub</c> id is looked up in the studio's user directory. Only an authenticated
	/// caller with a token can be resolved; every other call - and a token the directory
	/// does not know - returns <c>null</c>.
	/// </summary>
	public static async Task<string?> ResolveEmailAsync(
		ClaimsPrincipal? user, string? bearerToken, ILicenseDirectoryClient directory, CancellationToken cancellationToken)
	{
		string? jwtEmail = Email(user);
		// An e-mail in the token skips the directory round trip entirely.
		if (jwtEmail is not null) return jwtEmail;
		// Without a "sub" claim the directory is never asked, even when a bearer token is present.
		return Id(user) is null ? null : await directory.GetCallerEmailAsync(bearerToken, cancellationToken).ConfigureAwait(false);
	}
	/// <summary>
	/// Overrides the client-supplied sharing fields of a presence entry with the resolved
	/// caller: the <b>email</b> with the resolved address, the <b>id</b> with the normalized
	/// token id. The display name, initials and colour are kept.
	/// </summary>
	public static ShareUser AsCaller(ShareUser claimed, ClaimsPrincipal? user, string address) => new()
	{
		Id = ShareIdentity.NormalizeId(Id(user)),
		Name = claimed.Name,
		Email = address,
		Initials = claimed.Initials,
		Color = claimed.Color
	};
	/// <summary>
	/// The caller's address for the invitation channel, or <c>null</c> when none is known.
	/// </summary>
	public static async Task<string?> InvitationAddressAsync(
		MultiplayerAuthMode mode, string? claimedEmail, ClaimsPrincipal? user, HttpContext? http,
		ILicenseDirectoryClient directory, CancellationToken cancellationToken)
	{
		// Auth disabled: the connection is anonymous but the caller is in control of its own
		// session, so its self-reported address stands in - the only concession the
		// development/test mode makes to "authenticate the caller".
		string? address = mode == MultiplayerAuthMode.Disabled
			? claimedEmail
			: await ResolveEmailAsync(user, BearerToken(http), directory, cancellationToken).ConfigureAwait(false);
		// A blank or whitespace-only address is folded into null, so callers need only test for
		// null.
		return string.IsNullOrWhiteSpace(address) ? null : address;
	}
	/// <summary>
	/// The caller's bearer token, for the directory lookup on its behalf: a WebSocket client
	/// cannot set an <c>Authorization</c> header, so SignalR carries the token in the query
	/// string of the connection request — this also accepts HTTP clients that use the header.
	/// </summary>
	public static string? BearerToken(HttpContext? http)
	{
		if (http is null) return null;
		// The query-string token is honoured only on the hub path. Every other request must carry
		// it in the Authorization header.
		if (http.Request.Path.StartsWithSegments("/hubs/sync"))
		{
			string? queryToken = http.Request.Query["access_token"];
			if (!string.IsNullOrEmpty(queryToken)) return queryToken;
		}
		string? header = http.Request.Headers.Authorization.FirstOrDefault();
		// The scheme match ignores case, so "bearer x" is accepted as well as "Bearer x".
		if (header is null || !header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return null;
		// The token is trimmed, so "Bearer  abc " gives "abc", while "Bearer " followed only by
		// spaces gives null.
		string token = header["Bearer ".Length..].Trim();
		return token.Length == 0 ? null : token;
	}
}

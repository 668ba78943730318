/*
 * Keeps each project's sharing record in memory: its visibility, its access list and its pending
 * invitations. Every public method runs under the single _gate lock, and the private helpers
 * expect that lock to be held already. A record is created on first touch by GetOrCreate. The
 * first caller to reach a record with an empty access list becomes its Owner, and until that
 * happens TryGetClaimed makes CanEdit and CanAccess deny everyone. Invite adds entries to a
 * project's Pending list; Accept moves one into Access, while Decline and Revoke drop it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Server.Core.Storage
{
	/// <summary>
	/// Single source of truth for project sharing: visibility, the access list (owner + logined
	/// collaborators), and pending invitations - everything lives in one ProjectSharing per project.
	/// </summary>
	public sealed class InMemorySharingStore : ISharingStore
	{
		/// <summary>
		/// One lock covers both dictionaries, so a project's sharing record and its display name
		/// always change together.
		/// </summary>
		private readonly object _gate = new object();
		/// <summary>
		/// Keyed by project id with ordinal comparison; nothing in this class ever removes an
		/// entry.
		/// </summary>
		private readonly Dictionary<string, ProjectSharing> _byProject = new Dictionary<string, ProjectSharing>(StringComparer.Ordinal);
		/// <summary>
		/// Holds display names apart from the sharing record; listings fall back to the project id
		/// when no name was stored.
		/// </summary>
		private readonly Dictionary<string, string> _projectNames = new Dictionary<string, string>(StringComparer.Ordinal);

		public void EnsureOwner(string projectId, ShareUser owner)
		{
			lock (_gate)
			{
				EnsureOwnerLocked(GetOrCreate(projectId), owner);
			}
		}

		/// <summary>
		/// Returns true only when this call installed the owner; once any access entry exists it
		/// returns false, even for the same user.
		/// </summary>
		public bool TryClaimOwnership(string projectId, ShareUser owner)
		{
			lock (_gate)
			{
				return EnsureOwnerLocked(GetOrCreate(projectId), owner);
			}
		}

		public void SetVisibility(string projectId, string visibility, string projectName, ShareUser owner)
		{
			lock (_gate)
			{
				ProjectSharing sharing = GetOrCreate(projectId);
				// Setting visibility on an unclaimed project makes the caller its owner first.
				EnsureOwnerLocked(sharing, owner);

				// A null or empty visibility or name leaves the stored value unchanged.
				if (!string.IsNullOrEmpty(visibility))
					sharing.Visibility = visibility;
				if (!string.IsNullOrEmpty(projectName))
					_projectNames[projectId] = projectName;
			}
		}

		public IReadOnlyList<CompanyProjectInfo> GetCompanyProjects(string domain)
		{
			// A null or blank domain returns an empty list without taking the lock.
			string want = (domain ?? string.Empty).Trim();
			if (want.Length == 0)
				return Array.Empty<CompanyProjectInfo>();

			lock (_gate)
			{
				List<CompanyProjectInfo> result = new List<CompanyProjectInfo>();
				foreach (KeyValuePair<string, ProjectSharing> entry in _byProject)
				{
					ProjectSharing sharing = entry.Value;
					// Visibility must be exactly "Company", compared case-sensitively.
					if (!string.Equals(sharing.Visibility, "Company", StringComparison.Ordinal))
						continue;

					ShareUser owner = OwnerOf(sharing);
					if (owner == null || !string.Equals(DomainOf(owner.Email), want, StringComparison.OrdinalIgnoreCase))
						continue;

					result.Add(new CompanyProjectInfo
					{
						ProjectId = entry.Key,
						ProjectName = _projectNames.TryGetValue(entry.Key, out string name) ? name : entry.Key,
						Owner = owner
					});
				}

				return result;
			}
		}

		public bool CanAccessCompany(string projectId, string userEmail)
		{
			lock (_gate)
			{
				if (!_byProject.TryGetValue(projectId, out ProjectSharing sharing) ||
					!string.Equals(sharing.Visibility, "Company", StringComparison.Ordinal))
					return false;

				ShareUser owner = OwnerOf(sharing);
				string userDomain = DomainOf(userEmail);
				// An empty user domain always fails, so an email with no '@' or ending in '@'
				// never matches, even when the owner's domain is also empty.
				return owner != null && userDomain.Length > 0 && string.Equals(DomainOf(owner.Email), userDomain, StringComparison.OrdinalIgnoreCase);
			}
		}

		public IReadOnlyList<ShareInvitation> Invite(InviteRequest request)
		{
			lock (_gate)
			{
				ProjectSharing sharing = GetOrCreate(request.ProjectId);
				// The inviter claims ownership if the project is still unclaimed.
				EnsureOwnerLocked(sharing, request.From);
				if (!string.IsNullOrEmpty(request.ProjectName))
					_projectNames[request.ProjectId] = request.ProjectName;
				if (!string.IsNullOrEmpty(request.Visibility))
					sharing.Visibility = request.Visibility;

				List<ShareInvitation> created = new List<ShareInvitation>();
				foreach (string email in request.Emails)
				{
					// Skips blank emails and any email already pending or present in Access,
					// compared case-insensitively. A repeat within the same request is also
					// skipped, because its first copy was already added to Pending.
					if (string.IsNullOrWhiteSpace(email) ||
						sharing.Pending.Any(p => string.Equals(p.Email, email, StringComparison.OrdinalIgnoreCase)) ||
						sharing.Access.Any(a => string.Equals(a.User.Email, email, StringComparison.OrdinalIgnoreCase)))
						continue;

					// The id is "inv-" followed by the GUID's 32 hex digits without dashes.
					ShareInvitation invitation = new ShareInvitation
					{
						Id = "inv-" + Guid.NewGuid().ToString("N"),
						ProjectId = request.ProjectId,
						ProjectName = request.ProjectName,
						From = request.From,
						Email = email,
						Role = request.Role
					};
					sharing.Pending.Add(invitation);
					created.Add(invitation);
				}

				// Returns the stored invitation objects themselves, not clones.
				return created;
			}
		}

		public ProjectSharing GetSharing(string projectId)
		{
			// An unknown project yields a fresh empty record that is not stored.
			lock (_gate)
				return _byProject.TryGetValue(projectId, out ProjectSharing sharing) ? Clone(sharing) : new ProjectSharing { ProjectId = projectId };
		}

		public IReadOnlyList<UserProjectInfo> GetProjectsForUser(string userId, string userEmail)
		{
			// With neither an id nor an email there is nothing to match, so the method returns
			// early.
			if (string.IsNullOrWhiteSpace(userId) && string.IsNullOrWhiteSpace(userEmail))
				return Array.Empty<UserProjectInfo>();

			lock (_gate)
			{
				List<UserProjectInfo> list = new List<UserProjectInfo>();
				foreach (KeyValuePair<string, ProjectSharing> entry in _byProject)
				{
					ProjectSharing sharing = entry.Value;
					// Matching goes through ShareIdentity, so a normalized id or an email is
					// enough.
					ShareAccess me = sharing.Access.FirstOrDefault(a => ShareIdentity.Matches(a, userId, userEmail));
					if (me == null)
						continue;

					ShareUser owner = OwnerOf(sharing);
					// Owner falls back to the caller's own user when no Owner entry exists.
					// IsShared is true with two or more members or with any pending invitation.
					list.Add(new UserProjectInfo
					{
						ProjectId = entry.Key,
						ProjectName = _projectNames.TryGetValue(entry.Key, out string name) ? name : entry.Key,
						Owner = owner ?? me.User,
						MyRole = me.Role,
						Members = sharing.Access.Select(a => a.User).ToList(),
						IsShared = sharing.Access.Count > 1 || sharing.Pending.Count > 0
					});
				}

				return list;
			}
		}

		public IReadOnlyList<ShareInvitation> GetInvitationsFor(string email)
		{
			lock (_gate)
			{
				// Searches every project; the email comparison is case-insensitive and not
				// trimmed.
				return _byProject.Values.SelectMany(p => p.Pending)
					.Where(i => string.Equals(i.Email, email, StringComparison.OrdinalIgnoreCase))
					.Select(CloneInvite)
					.ToList();
			}
		}

		public ShareInvitation GetInvitation(string invitationId)
		{
			lock (_gate)
			{
				// Invitation ids are compared exactly.
				ShareInvitation invitation = _byProject.Values.SelectMany(p => p.Pending).FirstOrDefault(i => i.Id == invitationId);
				return invitation == null ? null : CloneInvite(invitation);
			}
		}

		public ShareInvitation Accept(string invitationId, ShareUser invitee)
		{
			lock (_gate)
			{
				foreach (ProjectSharing sharing in _byProject.Values)
				{
					ShareInvitation invite = sharing.Pending.FirstOrDefault(i => i.Id == invitationId);
					if (invite == null)
						continue;

					// Accepting removes the invitation even when no new access entry is added.
					sharing.Pending.Remove(invite);
					// The duplicate check uses the invitation's email, not the invitee's. The new
					// entry stores the invitee with the role taken from the invitation.
					if (!sharing.Access.Any(a => string.Equals(a.User.Email, invite.Email, StringComparison.OrdinalIgnoreCase)))
						sharing.Access.Add(new ShareAccess { User = invitee, Role = invite.Role });
					return CloneInvite(invite);
				}

				return null;
			}
		}

		public ShareInvitation Decline(string invitationId)
		{
			lock (_gate)
			{
				foreach (ProjectSharing sharing in _byProject.Values)
				{
					ShareInvitation invite = sharing.Pending.FirstOrDefault(i => i.Id == invitationId);
					if (invite == null)
						continue;

					// Declining only drops the pending invitation; access is untouched, and an
					// unknown id returns null.
					sharing.Pending.Remove(invite);
					return CloneInvite(invite);
				}

				return null;
			}
		}

		public ShareInvitation Revoke(string projectId, string email)
		{
			lock (_gate)
			{
				if (_byProject.TryGetValue(projectId, out ProjectSharing sharing))
				{
					// Removes only the first matching invitation. Invite stops duplicate emails
					// per project, so there is at most one.
					ShareInvitation invite = sharing.Pending.FirstOrDefault(i => string.Equals(i.Email, email, StringComparison.OrdinalIgnoreCase));
					if (invite != null)
					{
						sharing.Pending.Remove(invite);
						return CloneInvite(invite);
					}
				}

				return null;
			}
		}

		public bool RemoveAccess(string projectId, string userId)
		{
			lock (_gate)
			{
				if (!_byProject.TryGetValue(projectId, out ProjectSharing sharing))
					return false;

				// Owner entries are never removed. Ids are compared raw and ordinal, without
				// ShareIdentity normalization.
				ShareAccess target = sharing.Access.FirstOrDefault(a => string.Equals(a.User.Id, userId, StringComparison.Ordinal) && !string.Equals(a.Role, "Owner", StringComparison.Ordinal));
				return target != null && sharing.Access.Remove(target);
			}
		}

		public bool ChangeRole(string projectId, string userId, string role)
		{
			lock (_gate)
			{
				if (!_byProject.TryGetValue(projectId, out ProjectSharing sharing))
					return false;

				ShareAccess target = sharing.Access.FirstOrDefault(a => string.Equals(a.User.Id, userId, StringComparison.Ordinal) && !string.Equals(a.Role, "Owner", StringComparison.Ordinal));
				if (target == null)
					return false;

				// The role is stored as given, without checking its value.
				target.Role = role;
				return true;
			}
		}

		public bool CanEdit(string projectId, string userId, string userEmail = null)
		{
			lock (_gate)
			{
				if (!TryGetClaimed(projectId, out ProjectSharing sharing))
					return false;
				ShareAccess access = sharing.Access.FirstOrDefault(a => ShareIdentity.Matches(a, userId, userEmail));
				// Any role other than the exact string "Viewer" counts as able to edit.
				return access != null && !string.Equals(access.Role, "Viewer", StringComparison.Ordinal);
			}
		}

		public bool CanAccess(string projectId, string userId, string userEmail = null)
		{
			lock (_gate)
			{
				return TryGetClaimed(projectId, out ProjectSharing sharing) && sharing.Access.Any(a => ShareIdentity.Matches(a, userId, userEmail));
			}
		}

		// A project only counts once it has been given an owner (claimed by its first connection).
		// A sharing record can briefly exist with no access yet - e.g. the share/visibility HTTP call
		// arriving before the owner's SignalR connection has registered - and that must not grant
		// access to anyone. Must be called with _gate held.
		private bool TryGetClaimed(string projectId, out ProjectSharing sharing)
		{
			// Absent records and records with an empty access list both count as unclaimed.
			sharing = _byProject.TryGetValue(projectId, out ProjectSharing found) && found.Access.Count > 0 ? found : null;
			return sharing != null;
		}

		private ProjectSharing GetOrCreate(string projectId)
		{
			if (!_byProject.TryGetValue(projectId, out ProjectSharing sharing))
			{
				sharing = new ProjectSharing { ProjectId = projectId };
				_byProject[projectId] = sharing;
			}

			return sharing;
		}

		private static ShareUser OwnerOf(ProjectSharing sharing)
		{
			// Takes the first entry whose role is exactly "Owner".
			return sharing.Access.FirstOrDefault(a => string.Equals(a.Role, "Owner", StringComparison.Ordinal))?.User;
		}

		// Domain part of an email ("user@example.example" -> "example.example"), used to scope Company visibility.
		private static string DomainOf(string email)
		{
			if (string.IsNullOrWhiteSpace(email))
				return string.Empty;

			int at = email.LastIndexOf('@');
			return at >= 0 && at < email.Length - 1 ? email.Substring(at + 1).Trim() : string.Empty;
		}

		// Grants "owner" to the first connection that reaches an unclaimed project. Must be called with _gate held.
		private static bool EnsureOwnerLocked(ProjectSharing sharing, ShareUser owner)
		{
			// Any existing entry, owner or not, blocks the claim.
			if (sharing.Access.Count > 0)
				return false;

			sharing.Access.Add(new ShareAccess { User = owner, Role = "Owner" });
			return true;
		}

		private static ProjectSharing Clone(ProjectSharing s)
		{
			// New Access and Pending lists keep callers from changing the stored ones, but the
			// ShareUser objects are shared, not copied.
			return new ProjectSharing
			{
				ProjectId = s.ProjectId,
				Visibility = s.Visibility,
				Access = s.Access.Select(a => new ShareAccess { User = a.User, Role = a.Role }).ToList(),
				Pending = s.Pending.Select(CloneInvite).ToList()
			};
		}

		private static ShareInvitation CloneInvite(ShareInvitation i)
		{
			return new ShareInvitation
			{
				Id = i.Id,
				ProjectId = i.ProjectId,
				ProjectName = i.ProjectName,
				From = i.From,
				Email = i.Email,
				Role = i.Role
			};
		}
	}
}

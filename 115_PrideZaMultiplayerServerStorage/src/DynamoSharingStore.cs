/*
 * Keeps each project's sharing state (its members with roles, pending invitations and visibility)
 * in one DynamoDB table. The sharing object is stored as JSON on a row keyed by project id and
 * sort key PROJECT, and each invitation is also written as its own row under an INV#-prefixed sort
 * key. Most mutating methods follow the same order: LoadProject reads the row or returns a fresh
 * ProjectSharing, the method edits that in-memory object, and SaveProject writes the whole row
 * back. Invitation rows serve as lookups through secondary indexes on email and invitation id,
 * while the project row's Pending list decides whether an invitation still counts. Every call
 * blocks on the async SDK and wraps failures in StorageException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.Model;
using PrideZa.Multiplayer.Contracts;
using PrideZa.Multiplayer.Server.Core.Storage;
using Microsoft.Extensions.Logging;

namespace PrideZa.Multiplayer.Server.Storage
{
	/// <summary>
	/// Holds no cached state, so each public call reads the table afresh; only TryClaimOwnership
	/// writes conditionally, and the other writes replace the whole project row with PutItem.
	/// </summary>
	public sealed class DynamoSharingStore : ISharingStore
	{
		/// <summary>
		/// Web defaults write camelCase property names and read them case-insensitively, so
		/// ReadSharing and ReadInvite depend on the stored JSON keeping that shape.
		/// </summary>
		private static readonly JsonSerializerOptions Json = new JsonSerializerOptions(JsonSerializerDefaults.Web);
		private const string ProjectSk = "PROJECT";
		/// <summary>
		/// An invitation row shares its project's partition key, e.g. project p1 with invitation
		/// inv-abc gives PK p1 and SK INV#inv-abc.
		/// </summary>
		private const string InvitePrefix = "INV#";

		private const string Pk = "PK";
		private const string Sk = "SK";
		private const string AttrSharing = "Sharing";
		private const string AttrInvite = "Invite";
		private const string AttrVisibility = "Visibility";
		private const string AttrOwnerDomain = "OwnerDomain";
		private const string AttrEmail = "Email";
		private const string AttrInviteId = "InviteId";
		/// <summary>
		/// The company index is keyed by Visibility and OwnerDomain, which SaveProject writes as
		/// top-level attributes next to the JSON.
		/// </summary>
		private const string CompanyIndex = "Visibility-OwnerDomain-index";
		private const string EmailIndex = "Email-index";
		private const string InviteIdIndex = "InviteId-index";

		private readonly IAmazonDynamoDB _dynamo;
		private readonly string _table;

		public DynamoSharingStore(IAmazonDynamoDB dynamo, string tableName)
		{
			_dynamo = dynamo ?? throw new ArgumentNullException(nameof(dynamo));
			// A blank or whitespace table name fails here rather than at the first request.
			_table = string.IsNullOrWhiteSpace(tableName) ? throw new ArgumentException("Table name required", nameof(tableName)) : tableName;
		}

		public void EnsureOwner(string projectId, ShareUser owner)
		{
			// The owner is added only when the access list is empty; otherwise the row is
			// rewritten unchanged, which still refreshes Visibility and OwnerDomain and carries
			// the stored ProjectName forward.
			ProjectSharing sharing = LoadProject(projectId);
			EnsureOwnerIn(sharing, owner);
			SaveProject(sharing);
		}

		public bool TryClaimOwnership(string projectId, ShareUser owner)
		{
			// The raw Sharing attribute is kept so the conditional update below can compare
			// against exactly the string that was read.
			ProjectSharing sharing = LoadProject(projectId, out AttributeValue stored);
			// A project with any access entry already counts as claimed, so the call returns false
			// without writing.
			if (!EnsureOwnerIn(sharing, owner))
			{
				return false;
			}

			try
			{
				// The claim is written only while the row still holds the unclaimed sharing read
				// above (or none), so of two concurrent claims only the first wins. An existing
				// unclaimed row stays claimable and keeps its other attributes.
				var values = new Dictionary<string, AttributeValue> { [":new"] = new AttributeValue { S = JsonSerializer.Serialize(sharing, Json) } };
				// With no prior Sharing attribute the condition becomes attribute_not_exists;
				// otherwise the attribute must still equal the string read.
				if (stored != null)
				{
					values[":old"] = stored;
				}

				_dynamo.UpdateItemAsync(new UpdateItemRequest
				{
					TableName = _table,
					Key = Key(projectId, ProjectSk),
					UpdateExpression = "SET #s = :new",
					ConditionExpression = stored == null ? "attribute_not_exists(#s)" : "#s = :old",
					ExpressionAttributeNames = new Dictionary<string, string> { ["#s"] = AttrSharing },
					ExpressionAttributeValues = values
				}).GetAwaiter().GetResult();
			}
			catch (ConditionalCheckFailedException)
			{
				// Another writer set or changed the Sharing attribute after the read, so this
				// claim lost.
				return false;
			}
			catch (Exception ex)
			{
				throw new StorageException($"Dynamo TryClaimOwnership failed: UpdateItem on table {_table} project {projectId}.", ex);
			}

			// The update expression only sets Sharing, so a full PutItem follows to write
			// Visibility, OwnerDomain and the preserved ProjectName.
			SaveProject(sharing);
			return true;
		}

		public void SetVisibility(string projectId, string visibility, string projectName, ShareUser owner)
		{
			ProjectSharing sharing = LoadProject(projectId);
			EnsureOwnerIn(sharing, owner);
			// A null or empty visibility leaves the current value; SaveProject stores Restricted
			// when none was ever set.
			if (!string.IsNullOrEmpty(visibility))
			{
				sharing.Visibility = visibility;
			}

			// A non-empty projectName replaces the stored name, while a null or empty one keeps
			// the existing name.
			SaveProject(sharing, projectName);
		}

		public IReadOnlyList<CompanyProjectInfo> GetCompanyProjects(string domain)
		{
			// The domain is trimmed here and lower-cased in the query, matching how SaveProject
			// lower-cases OwnerDomain; e.g. " Example.COM " queries example.com.
			string d = (domain ?? string.Empty).Trim();
			if (d.Length == 0)
			{
				return Array.Empty<CompanyProjectInfo>();
			}

			var request = new QueryRequest
			{
				TableName = _table,
				IndexName = CompanyIndex,
				KeyConditionExpression = "Visibility = :vis AND OwnerDomain = :dom",
				ExpressionAttributeValues = new Dictionary<string, AttributeValue>
				{
					[":vis"] = new AttributeValue { S = "Company" },
					[":dom"] = new AttributeValue { S = d.ToLowerInvariant() }
				}
			};

			var result = new List<CompanyProjectInfo>();
			Dictionary<string, AttributeValue> exclusiveStart = null;
			// Pages through the index, with each response's LastEvaluatedKey becoming the next
			// ExclusiveStartKey until it comes back null or empty.
			do
			{
			request.ExclusiveStartKey = exclusiveStart;
			QueryResponse response;
			try
			{
				response = _dynamo.QueryAsync(request).GetAwaiter().GetResult();
			}
			catch (Exception ex)
			{
				throw new StorageException(
					$"Dynamo GetCompanyProjects failed: Query {CompanyIndex} on table {_table} for domain '{d}'.",
					ex);
			}

			foreach (var item in response.Items)
			{
				ProjectSharing sharing = ReadSharing(item);
				ShareUser owner = sharing == null ? null : OwnerOf(sharing);
				// Rows without sharing JSON or without an Owner-role entry are skipped.
				if (sharing != null && owner != null)
				{
					// The name falls back to the project id when the row has no non-empty
					// ProjectName attribute.
					result.Add(new CompanyProjectInfo
					{
						ProjectId = sharing.ProjectId,
						ProjectName = item.TryGetValue("ProjectName", out AttributeValue name) && !string.IsNullOrEmpty(name.S) ? name.S : sharing.ProjectId,
						Owner = owner
					});
				}
			}

			exclusiveStart = response.LastEvaluatedKey != null && response.LastEvaluatedKey.Count > 0
				? response.LastEvaluatedKey
				: null;
			}
			while (exclusiveStart != null);

			return result;
		}

		public bool CanAccessCompany(string projectId, string userEmail)
		{
			ProjectSharing sharing = LoadProject(projectId);
			// Only the exact, case-sensitive string Company qualifies; Restricted or any other
			// visibility denies.
			if (!string.Equals(sharing.Visibility, "Company", StringComparison.Ordinal))
			{
				return false;
			}

			ShareUser owner = OwnerOf(sharing);
			string requestor = DomainOf(userEmail);
			// Domains compare case-insensitively; an email with no usable domain, such as "bob" or
			// "bob@", gives an empty requestor and denies access.
			return owner != null && requestor.Length > 0 && string.Equals(DomainOf(owner.Email), requestor, StringComparison.OrdinalIgnoreCase);
		}

		public IReadOnlyList<ShareInvitation> Invite(InviteRequest request)
		{
			ProjectSharing sharing = LoadProject(request.ProjectId);
			// Inviting on a project with no access list first makes request.From its owner.
			EnsureOwnerIn(sharing, request.From);
			if (!string.IsNullOrEmpty(request.Visibility))
			{
				sharing.Visibility = request.Visibility;
			}

			var created = new List<ShareInvitation>();
			foreach (string email in request.Emails)
			{
				// Skips blank addresses and anyone already pending or already a member, compared
				// case-insensitively; because each new invite joins Pending, a repeat of an
				// address later in request.Emails is skipped as well.
				if (string.IsNullOrWhiteSpace(email)
					|| sharing.Pending.Any(p => string.Equals(p.Email, email, StringComparison.OrdinalIgnoreCase))
					|| sharing.Access.Any(a => string.Equals(a.User.Email, email, StringComparison.OrdinalIgnoreCase)))
				{
					continue;
				}

				// The id is "inv-" followed by 32 hex digits from a new GUID, and it keys the
				// later lookups in FindPending and DeleteInvite.
				var invite = new ShareInvitation
				{
					Id = $"inv-{Guid.NewGuid():N}",
					ProjectId = request.ProjectId,
					ProjectName = request.ProjectName,
					From = request.From,
					Email = email,
					Role = request.Role
				};
				sharing.Pending.Add(invite);
				created.Add(invite);
				// Invite rows are written before the project row; if SaveProject then throws,
				// those rows have no matching pending entry, and FindPending and GetInvitationsFor
				// leave them out.
				PutInvite(invite);
			}

			SaveProject(sharing, request.ProjectName);
			// Only the invitations created by this call are returned, so the list is empty when
			// every address was skipped.
			return created;
		}

		/// <summary>
		/// Never null: an unknown project yields a fresh ProjectSharing carrying just the id.
		/// </summary>
		public ProjectSharing GetSharing(string projectId) => LoadProject(projectId);

		public IReadOnlyList<UserProjectInfo> GetProjectsForUser(string userId, string userEmail)
		{
			// With neither id nor email there is nothing to match, so the table is not scanned.
			if (string.IsNullOrWhiteSpace(userId) && string.IsNullOrWhiteSpace(userEmail))
			{
				return Array.Empty<UserProjectInfo>();
			}

			// A full-table scan whose filter keeps only project rows; DynamoDB applies the filter
			// after reading, so invite rows are read and then discarded.
			var request = new ScanRequest
			{
				TableName = _table,
				FilterExpression = "#sk = :proj",
				ExpressionAttributeNames = new Dictionary<string, string>
				{
					["#sk"] = Sk
				},
				ExpressionAttributeValues = new Dictionary<string, AttributeValue>
				{
					[":proj"] = new AttributeValue { S = ProjectSk }
				}
			};

			var result = new List<UserProjectInfo>();
			Dictionary<string, AttributeValue> exclusiveStart = null;
			do
			{
				request.ExclusiveStartKey = exclusiveStart;
				ScanResponse response;
				try
				{
					response = _dynamo.ScanAsync(request).GetAwaiter().GetResult();
				}
				catch (Exception ex)
				{
					throw new StorageException(
						$"Dynamo GetProjectsForUser failed: Scan on table {_table} for user {userEmail ?? userId ?? "<unknown>"}.",
						ex);
				}

				foreach (var item in response.Items)
				{
					ProjectSharing sharing = ReadSharing(item);
					if (sharing == null)
					{
						continue;
					}

					// The first access entry that ShareIdentity.Matches accepts supplies the
					// user's role, and projects with no such entry are left out.
					ShareAccess access = sharing.Access.FirstOrDefault(a => ShareIdentity.Matches(a, userId, userEmail));
					if (access == null)
					{
						continue;
					}

					// The owner falls back to the user's own entry when no Owner role exists;
					// IsShared is true with more than one member or any pending invite, e.g. an
					// owner alone with one pending invite gives true.
					ShareUser owner = OwnerOf(sharing);
					result.Add(new UserProjectInfo
					{
						ProjectId = sharing.ProjectId,
						ProjectName = item.TryGetValue("ProjectName", out AttributeValue name) && !string.IsNullOrEmpty(name.S) ? name.S : sharing.ProjectId,
						Owner = owner ?? access.User,
						MyRole = access.Role,
						Members = sharing.Access.Select(a => a.User).ToList(),
						IsShared = sharing.Access.Count > 1 || sharing.Pending.Count > 0
					});
				}

				exclusiveStart = response.LastEvaluatedKey != null && response.LastEvaluatedKey.Count > 0
					? response.LastEvaluatedKey
					: null;
			}
			while (exclusiveStart != null);

			return result;
		}

		public IReadOnlyList<ShareInvitation> GetInvitationsFor(string email)
		{
			// The address is lower-cased just as PutInvite stores it, so lookups ignore case.
			var request = new QueryRequest
			{
				TableName = _table,
				IndexName = EmailIndex,
				KeyConditionExpression = "Email = :email",
				ExpressionAttributeValues = new Dictionary<string, AttributeValue>
				{
					[":email"] = new AttributeValue { S = (email ?? string.Empty).ToLowerInvariant() }
				}
			};

			var items = new List<Dictionary<string, AttributeValue>>();
			// Pages through the index by feeding each LastEvaluatedKey back into the same request.
			do
			{
				QueryResponse response;
				try
				{
					response = _dynamo.QueryAsync(request).GetAwaiter().GetResult();
				}
				catch (Exception ex)
				{
					throw new StorageException(
						$"Dynamo GetInvitationsFor failed: Query {EmailIndex} on table {_table} for {email}.",
						ex);
				}

				items.AddRange(response.Items);
				request.ExclusiveStartKey = response.LastEvaluatedKey != null && response.LastEvaluatedKey.Count > 0
					? response.LastEvaluatedKey
					: null;
			}
			while (request.ExclusiveStartKey != null);
			// Index rows are grouped by project so each project row is loaded once.
			var stale = items.Select(ReadInvite).OfType<ShareInvitation>().GroupBy(invite => invite.ProjectId, StringComparer.Ordinal);
			var result = new List<ShareInvitation>();
			foreach (var project in stale)
			{
				ProjectSharing sharing = LoadProject(project.Key);
				// Only invitations still in Pending are returned, taken from the project row; e.g.
				// index rows inv-a and inv-b for p1 with Pending holding inv-a return inv-a alone.
				result.AddRange(sharing.Pending.Where(pending => project.Any(invite => invite.Id == pending.Id)));
			}

			return result;
		}

		/// <summary>
		/// Null when no index row exists or the project no longer lists the id as pending.
		/// </summary>
		public ShareInvitation GetInvitation(string invitationId) => FindPending(invitationId).Invitation;

		public ShareInvitation Accept(string invitationId, ShareUser invitee)
		{
			(ProjectSharing sharing, ShareInvitation invite) = FindPending(invitationId);
			// An unknown or no longer pending id changes nothing and returns null.
			if (sharing == null || invite == null)
			{
				return null;
			}

			RemovePending(sharing, invitationId);
			// Membership is checked against the invited address, not the invitee's own email; a
			// member already on that address keeps their current role.
			if (!sharing.Access.Any(a => string.Equals(a.User.Email, invite.Email, StringComparison.OrdinalIgnoreCase)))
			{
				sharing.Access.Add(new ShareAccess { User = invitee, Role = invite.Role });
			}

			SaveProject(sharing);
			// The project row is saved before the invite row is deleted; if the delete fails, the
			// leftover row is filtered out by the pending check.
			DeleteInvite(sharing.ProjectId, invitationId);
			return invite;
		}

		public ShareInvitation Decline(string invitationId)
		{
			(ProjectSharing sharing, ShareInvitation invite) = FindPending(invitationId);
			if (sharing == null || invite == null)
			{
				return null;
			}

			// Declining drops the pending entry without granting any access.
			RemovePending(sharing, invitationId);
			SaveProject(sharing);
			DeleteInvite(sharing.ProjectId, invitationId);
			return invite;
		}

		public ShareInvitation Revoke(string projectId, string email)
		{
			ProjectSharing sharing = LoadProject(projectId);
			// Matches the address case-insensitively and revokes only the first pending invitation
			// for it.
			ShareInvitation invite = sharing.Pending.FirstOrDefault(i => string.Equals(i.Email, email, StringComparison.OrdinalIgnoreCase));
			if (invite == null)
			{
				return null;
			}

			RemovePending(sharing, invite.Id);
			SaveProject(sharing);
			DeleteInvite(projectId, invite.Id);
			return invite;
		}

		public bool RemoveAccess(string projectId, string userId)
		{
			ProjectSharing sharing = LoadProject(projectId);
			// Owner-role entries are never removed, and only an entry whose user id equals userId
			// exactly can match.
			ShareAccess access = sharing.Access.FirstOrDefault(a => string.Equals(a.User.Id, userId, StringComparison.Ordinal) && !string.Equals(a.Role, "Owner", StringComparison.Ordinal));
			if (access == null || !sharing.Access.Remove(access))
			{
				return false;
			}

			SaveProject(sharing);
			return true;
		}

		public bool ChangeRole(string projectId, string userId, string role)
		{
			ProjectSharing sharing = LoadProject(projectId);
			// Owner entries are excluded from role changes, and the new role string is stored as
			// given.
			ShareAccess access = sharing.Access.FirstOrDefault(a => string.Equals(a.User.Id, userId, StringComparison.Ordinal) && !string.Equals(a.Role, "Owner", StringComparison.Ordinal));
			if (access == null)
			{
				return false;
			}

			access.Role = role;
			SaveProject(sharing);
			return true;
		}

		public bool CanEdit(string projectId, string userId, string userEmail = null)
		{
			ProjectSharing sharing = LoadProject(projectId);
			// A project with no access list is uneditable; any matched member whose role is not
			// exactly Viewer may edit.
			if (sharing.Access.Count == 0)
			{
				return false;
			}

			ShareAccess access = sharing.Access.FirstOrDefault(a => ShareIdentity.Matches(a, userId, userEmail));
			return access != null && !string.Equals(access.Role, "Viewer", StringComparison.Ordinal);
		}

		/// <summary>Any member on the project.</summary>
		public bool CanAccess(string projectId, string userId, string userEmail = null)
		{
			ProjectSharing sharing = LoadProject(projectId);
			// A member of any role qualifies; pending invitees do not.
			return sharing.Access.Count > 0 && sharing.Access.Any(a => ShareIdentity.Matches(a, userId, userEmail));
		}

		private ProjectSharing LoadProject(string projectId) => LoadProject(projectId, out _);

		/// <param name="stored">The row's Sharing attribute as read, or null when the row or the attribute is absent.</param>
		private ProjectSharing LoadProject(string projectId, out AttributeValue stored)
		{
			stored = null;
			GetItemResponse response;
			try
			{
				// Consistent reads let a call see a write made just before it through this store.
				response = _dynamo.GetItemAsync(new GetItemRequest
				{
					TableName = _table,
					Key = Key(projectId, ProjectSk),
					ConsistentRead = true
				}).GetAwaiter().GetResult();
			}
			catch (Exception ex)
			{
				throw new StorageException($"Dynamo LoadProject failed: GetItem on table {_table} project {projectId}.", ex);
			}

			// A missing row, or one without Sharing JSON, falls through to a fresh ProjectSharing
			// carrying only the id.
			if (response.IsItemSet && response.Item.Count > 0)
			{
				response.Item.TryGetValue(AttrSharing, out stored);
				ProjectSharing sharing = ReadSharing(response.Item);
				if (sharing != null)
				{
					return sharing;
				}
			}

			return new ProjectSharing { ProjectId = projectId };
		}

		private void SaveProject(ProjectSharing sharing, string projectName = null)
		{
			ShareUser owner = OwnerOf(sharing);
			string ownerDomain = owner == null ? string.Empty : DomainOf(owner.Email).ToLowerInvariant();

			// PutItem replaces the whole item, so every attribute must be rebuilt here; Visibility
			// defaults to Restricted when unset.
			var item = new Dictionary<string, AttributeValue>
			{
				[Pk] = new AttributeValue { S = sharing.ProjectId },
				[Sk] = new AttributeValue { S = ProjectSk },
				[AttrSharing] = new AttributeValue { S = JsonSerializer.Serialize(sharing, Json) },
				[AttrVisibility] = new AttributeValue { S = string.IsNullOrEmpty(sharing.Visibility) ? "Restricted" : sharing.Visibility }
			};
			// With no owner or no domain the attribute is omitted, so the row does not appear in
			// the company index.
			if (ownerDomain.Length > 0)
			{
				item[AttrOwnerDomain] = new AttributeValue { S = ownerDomain };
			}

			if (!string.IsNullOrEmpty(projectName))
			{
				item["ProjectName"] = new AttributeValue { S = projectName };
			}
			else
			{
				// Preserve an existing name instead of wiping it on every save (owner status, access changes).
				string existing = ReadProjectName(sharing.ProjectId);
				if (!string.IsNullOrEmpty(existing))
				{
					item["ProjectName"] = new AttributeValue { S = existing };
				}
			}

			try
			{
				_dynamo.PutItemAsync(new PutItemRequest
				{
					TableName = _table,
					Item = item
				}).GetAwaiter().GetResult();
			}
			catch (Exception ex)
			{
				throw new StorageException($"Dynamo SaveProject failed: PutItem on table {_table} project {sharing.ProjectId}.", ex);
			}
		}

		/// <summary>
		/// An extra consistent read used by SaveProject to carry the name forward; it returns null
		/// when the row or attribute is absent.
		/// </summary>
		private string ReadProjectName(string projectId)
		{
			GetItemResponse response;
			try
			{
				response = _dynamo.GetItemAsync(new GetItemRequest
				{
					TableName = _table,
					Key = Key(projectId, ProjectSk),
					ConsistentRead = true
				}).GetAwaiter().GetResult();
			}
			catch (Exception ex)
			{
				throw new StorageException($"Dynamo ReadProjectName failed: GetItem on table {_table} project {projectId}.", ex);
			}
			return response.IsItemSet && response.Item.TryGetValue("ProjectName", out AttributeValue name) ? name.S : null;
		}

		/// <summary>
		/// Email is lower-cased for the Email index and InviteId is copied out as a top-level
		/// attribute for its index, while the full invitation stays as JSON for ReadInvite.
		/// </summary>
		private void PutInvite(ShareInvitation invite)
		{
			try
			{
				_dynamo.PutItemAsync(new PutItemRequest
				{
					TableName = _table,
					Item = new Dictionary<string, AttributeValue>
					{
						[Pk] = new AttributeValue { S = invite.ProjectId },
						[Sk] = new AttributeValue { S = InvitePrefix + invite.Id },
						[AttrEmail] = new AttributeValue { S = invite.Email.ToLowerInvariant() },
						[AttrInviteId] = new AttributeValue { S = invite.Id },
						[AttrInvite] = new AttributeValue { S = JsonSerializer.Serialize(invite, Json) }
					}
				}).GetAwaiter().GetResult();
			}
			catch (Exception ex)
			{
				throw new StorageException($"Dynamo PutInvite failed: invitation {invite.Id} for {invite.Email} on project {invite.ProjectId} (table {_table}).", ex);
			}
		}

		/// <summary>
		/// DeleteItem without a condition succeeds when the row is already gone, so repeated
		/// deletes do not throw.
		/// </summary>
		private void DeleteInvite(string projectId, string invitationId)
		{
			try
			{
				_dynamo.DeleteItemAsync(new DeleteItemRequest
				{
					TableName = _table,
					Key = Key(projectId, InvitePrefix + invitationId)
				}).GetAwaiter().GetResult();
			}
			catch (Exception ex)
			{
				throw new StorageException($"Dynamo DeleteInvite failed: invitation {invitationId} on project {projectId} (table {_table}).", ex);
			}
		}

		/// <summary>
		/// Only the first item of the first response page is examined.
		/// </summary>
		private (ProjectSharing Sharing, ShareInvitation Invitation) FindPending(string invitationId)
		{
			var request = new QueryRequest
			{
				TableName = _table,
				IndexName = InviteIdIndex,
				KeyConditionExpression = "InviteId = :id",
				ExpressionAttributeValues = new Dictionary<string, AttributeValue>
				{
					[":id"] = new AttributeValue { S = invitationId }
				}
			};
			QueryResponse response;
			try
			{
				response = _dynamo.QueryAsync(request).GetAwaiter().GetResult();
			}
			catch (Exception ex)
			{
				throw new StorageException($"Dynamo FindPending failed: Query {InviteIdIndex} on table {_table} for invitation {invitationId}.", ex);
			}
			ShareInvitation invitation = response.Items.Count > 0 ? ReadInvite(response.Items[0]) : null;
			if (invitation == null)
			{
				return (null, null);
			}

			ProjectSharing sharing = LoadProject(invitation.ProjectId);
			// The index row only locates the project; the Pending list decides, and the project's
			// own copy of the invitation is returned.
			ShareInvitation pending = sharing.Pending.FirstOrDefault(p => p.Id == invitationId);
			return pending != null ? (sharing, pending) : (null, null);
		}

		/// <summary>
		/// Builds the composite primary key; project rows use sort key PROJECT, and invite rows use
		/// INV# plus the id.
		/// </summary>
		private static Dictionary<string, AttributeValue> Key(string pk, string sk)
			=> new Dictionary<string, AttributeValue>
			{
				[Pk] = new AttributeValue { S = pk },
				[Sk] = new AttributeValue { S = sk }
			};

		/// <summary>
		/// Returns null for a missing or empty attribute; malformed JSON makes the deserializer
		/// throw.
		/// </summary>
		private static ProjectSharing ReadSharing(IReadOnlyDictionary<string, AttributeValue> item)
		{
			if (item.TryGetValue(AttrSharing, out AttributeValue value) && !string.IsNullOrEmpty(value.S))
			{
				return JsonSerializer.Deserialize<ProjectSharing>(value.S, Json);
			}

			return null;
		}

		private static ShareInvitation ReadInvite(IReadOnlyDictionary<string, AttributeValue> item)
		{
			if (item.TryGetValue(AttrInvite, out AttributeValue value) && !string.IsNullOrEmpty(value.S))
			{
				return JsonSerializer.Deserialize<ShareInvitation>(value.S, Json);
			}

			return null;
		}

		/// <summary>
		/// Takes the first entry whose role is exactly Owner, or null when there is none.
		/// </summary>
		private static ShareUser OwnerOf(ProjectSharing sharing)
			=> sharing.Access.FirstOrDefault(a => string.Equals(a.Role, "Owner", StringComparison.Ordinal))?.User;

		private static string DomainOf(string email)
		{
			if (string.IsNullOrWhiteSpace(email))
			{
				return string.Empty;
			}

			int at = email.LastIndexOf('@');
			return at < 0 || at >= email.Length - 1 ? string.Empty : email[(at + 1)..].Trim();
		}

		/// <summary>
		/// Returns true only when it added the owner to an empty access list; any existing entry
		/// blocks it.
		/// </summary>
		private static bool EnsureOwnerIn(ProjectSharing sharing, ShareUser owner)
		{
			if (sharing.Access.Count > 0)
			{
				return false;
			}

			sharing.Access.Add(new ShareAccess { User = owner, Role = "Owner" });
			return true;
		}

		private static void RemovePending(ProjectSharing sharing, string invitationId)
		{
			// Walks backward so RemoveAt never shifts unvisited items, removing every entry with
			// that id.
			for (int i = sharing.Pending.Count - 1; i >= 0; i--)
			{
				if (sharing.Pending[i].Id == invitationId)
				{
					sharing.Pending.RemoveAt(i);
				}
			}
		}
	}
}

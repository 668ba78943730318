/*
 * Declares the storage contract for project sharing: an owner per project, visibility tied to a
 * project name and owner, invitations looked up by email or id, and member roles, with boolean
 * checks for access and editing.
 */
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Server.Core.Storage;

/// <summary>Ownership, visibility, invitations and member access of the shared projects.</summary>
public interface ISharingStore
{
    IReadOnlyList<ShareInvitation> Invite(InviteRequest request);

    void EnsureOwner(string projectId, ShareUser owner);

    bool TryClaimOwnership(string projectId, ShareUser owner);

    void SetVisibility(string projectId, string visibility, string projectName, ShareUser owner);

    IReadOnlyList<CompanyProjectInfo> GetCompanyProjects(string domain);

    bool CanAccessCompany(string projectId, string userEmail);

    ProjectSharing GetSharing(string projectId);

    IReadOnlyList<UserProjectInfo> GetProjectsForUser(string userId, string userEmail);

    IReadOnlyList<ShareInvitation> GetInvitationsFor(string email);

    ShareInvitation GetInvitation(string invitationId);

    ShareInvitation Accept(string invitationId, ShareUser invitee);

    ShareInvitation Decline(string invitationId);

    ShareInvitation Revoke(string projectId, string email);

    bool RemoveAccess(string projectId, string userId);

    bool ChangeRole(string projectId, string userId, string role);

    /// <summary>
    /// The email is optional and defaults to null, so a caller holding only a user id can still
    /// ask.
    /// </summary>
    bool CanEdit(string projectId, string userId, string? userEmail = null);

    bool CanAccess(string projectId, string userId, string? userEmail = null);
}

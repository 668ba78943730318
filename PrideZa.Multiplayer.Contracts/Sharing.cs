namespace PrideZa.Multiplayer.Contracts;

/// <summary>A person as sharing and presence know them.</summary>
public sealed class ShareUser
{
    public string Id { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string Email { get; set; } = string.Empty;

    public string Initials { get; set; } = string.Empty;

    /// <summary>The colour the person is shown in.</summary>
    public string Color { get; set; } = string.Empty;
}

/// <summary>One member of a project and their role ("Owner", "Viewer", or an editing role).</summary>
public sealed class ShareAccess
{
    public ShareUser User { get; set; } = new();

    public string Role { get; set; } = string.Empty;
}

/// <summary>An invitation to a project, addressed to an e-mail, not yet answered.</summary>
public sealed class ShareInvitation
{
    public string Id { get; set; } = string.Empty;

    public string ProjectId { get; set; } = string.Empty;

    public string ProjectName { get; set; } = string.Empty;

    /// <summary>Who invited.</summary>
    public ShareUser From { get; set; } = new();

    /// <summary>The invitee's address.</summary>
    public string Email { get; set; } = string.Empty;

    /// <summary>The role the invitee gets on accepting.</summary>
    public string Role { get; set; } = string.Empty;
}

/// <summary>A project's whole sharing state: visibility, members, pending invitations.</summary>
public sealed class ProjectSharing
{
    public string ProjectId { get; set; } = string.Empty;

    /// <summary>"Company" opens the project to the owner's e-mail domain.</summary>
    public string Visibility { get; set; } = string.Empty;

    public List<ShareAccess> Access { get; set; } = new();

    public List<ShareInvitation> Pending { get; set; } = new();
}

/// <summary>Body of <c>POST api/sharing/invite</c>.</summary>
public sealed class InviteRequest
{
    public string ProjectId { get; set; } = string.Empty;

    public string ProjectName { get; set; } = string.Empty;

    public ShareUser From { get; set; } = new();

    public List<string> Emails { get; set; } = new();

    public string Role { get; set; } = string.Empty;

    /// <summary>Empty keeps the project's visibility.</summary>
    public string Visibility { get; set; } = string.Empty;
}

/// <summary>Body of <c>POST api/sharing/visibility</c>.</summary>
public sealed class SetVisibilityRequest
{
    public string ProjectId { get; set; } = string.Empty;

    public string Visibility { get; set; } = string.Empty;

    public string ProjectName { get; set; } = string.Empty;

    public ShareUser Owner { get; set; }
}

/// <summary>Body of <c>POST api/sharing/projects/{id}/access/role</c>.</summary>
public sealed class ChangeRoleRequest
{
    public string UserId { get; set; } = string.Empty;

    public string Role { get; set; } = string.Empty;
}

/// <summary>A project the caller is a member of (<c>GET api/sharing/projects/mine</c>).</summary>
public sealed class UserProjectInfo
{
    public string ProjectId { get; set; } = string.Empty;

    public string ProjectName { get; set; } = string.Empty;

    public ShareUser Owner { get; set; }

    public string MyRole { get; set; } = string.Empty;

    public List<ShareUser> Members { get; set; } = new();

    /// <summary>More than one member, or an invitation pending.</summary>
    public bool IsShared { get; set; }
}

/// <summary>A company-visible project of the caller's domain (<c>GET api/sharing/projects/company</c>).</summary>
public sealed class CompanyProjectInfo
{
    public string ProjectId { get; set; } = string.Empty;

    public string ProjectName { get; set; } = string.Empty;

    public ShareUser Owner { get; set; }
}

/// <summary>One hit of the invite dialog's type-ahead (<c>GET api/sharing/people-suggest</c>).</summary>
public sealed class SuggestedPerson
{
    public string Id { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string Email { get; set; } = string.Empty;

    public string Initials { get; set; } = string.Empty;
}

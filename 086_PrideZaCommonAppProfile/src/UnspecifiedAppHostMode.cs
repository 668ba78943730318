/*
 * Reports a fixed host mode whose value is the public Name constant.
 */
namespace PrideZa.Common.AppProfile;

public sealed class UnspecifiedAppHostMode : IAppHostMode
{
    public const string Name = "unspecified";

    public string HostMode => Name;
}

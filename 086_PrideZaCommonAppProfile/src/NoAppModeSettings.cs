/*
 * Supplies settings with no user-mode bits set and developer mode off.
 */
namespace PrideZa.Common.AppProfile;

public sealed class NoAppModeSettings : IAppModeSettings
{
    public uint UserMode => 0;
    public bool IsDeveloperModeOn => false;
}

/*
 * Describes the running app: its license edition, user-mode bits, developer mode, preview
 * entitlement and release channel, with queries by preview toggle or by string flag key.
 */
namespace PrideZa.Common.AppProfile;

public interface IAppRunningProfile
{
    LicenseEdition LicenseEdition { get; }

    uint UserMode { get; }

    bool IsDeveloperModeOn { get; }

    bool IsPreviewEntitled { get; }

    ReleaseChannel ReleaseChannel { get; }

    bool IsPreviewOn(PreviewToggle toggle);

    bool IsFlagOn(string flagKey);
}

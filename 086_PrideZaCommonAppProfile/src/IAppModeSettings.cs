/*
 * Declares settings that supply user-mode bit flags and a developer-mode switch.
 */
namespace PrideZa.Common.AppProfile;

public interface IAppModeSettings
{
    uint UserMode { get; }

    bool IsDeveloperModeOn { get; }
}

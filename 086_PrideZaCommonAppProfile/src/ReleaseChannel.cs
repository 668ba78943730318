/*
 * Lists the release channels that a running profile can report.
 */
namespace PrideZa.Common.AppProfile;

public enum ReleaseChannel
{
    Production,
    Preview,
}

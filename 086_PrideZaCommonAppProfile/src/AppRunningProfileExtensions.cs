/*
 * Tests a user-mode mask: true only when every bit in the mask is set, so a zero mask always
 * passes.
 */
namespace PrideZa.Common.AppProfile;

public static class AppRunningProfileExtensions
{
    public static bool HasUserModeBits(this IAppRunningProfile profile, uint bits)
        => (profile.UserMode & bits) == bits;
}

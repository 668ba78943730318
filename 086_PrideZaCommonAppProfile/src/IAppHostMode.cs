/*
 * Declares a contract that reports the host mode as a string.
 */
namespace PrideZa.Common.AppProfile;

public interface IAppHostMode
{
    string HostMode { get; }
}

namespace CI.Common.Services
{
    /// <summary>Whether this machine is on a network (069's share dialog asks before it uploads).</summary>
    public interface INetworkStatusService
    {
        bool IsNetworkAvailable();
    }
}

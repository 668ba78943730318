namespace SyneLin.Common
{
    /// <summary>
    /// A report of a WS service, registered by name (the cross-section modeller 074 registers its
    /// brief, detailed and result reports). No caller calls a member of it yet.
    /// </summary>
    public interface IWsReport
    {
    }

    /// <summary>
    /// The WS service host's way back to its client, which the host registers for the services that
    /// report to it (074's reports take it). No caller calls a member of it yet.
    /// </summary>
    public interface IWsCallback
    {
    }
}

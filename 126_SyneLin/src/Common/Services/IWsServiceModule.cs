namespace SyneLin.Common
{
    /// <summary>
    /// A service module of the WS service host: the host creates each module it loads and calls
    /// <see cref="Registre"/> once, and the module registers its editors, reports and services in
    /// the container it gets. (The method's spelling is the modules' own.)
    /// </summary>
    public interface IWsServiceModule
    {
        void Registre(WsServiceContainer wsContainer);
    }
}

/*
 * Extends the connector view model with a typed Bolt accessor.
 */
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter.Connection.Interfaces
{
    public interface IBoltVM: IConnectorBaseVM
    {
        IBolt Bolt { get; }
    }
}

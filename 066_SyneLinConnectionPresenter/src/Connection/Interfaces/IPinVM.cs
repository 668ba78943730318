using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter.Connection.Interfaces;

/// <summary>
/// Represents a pin view model.
/// </summary> 
public interface IPinVM : IConnectorBaseVM
{
    /// <summary>
    /// Gets the pin.
    /// </summary>
    IPin Pin { get; }
}

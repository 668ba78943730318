using CI.DataModel;
using CI.Geometry3D;
using SyneLin.Connections.Model;
using System;

namespace SyneLin.ConnectionPresenter.Connection.Interfaces;

/// <summary>
/// Shared surface of bolt and pin view models. Placement code can read the insertion point, region
/// and Z axis without knowing which connector type it has.
/// </summary>
public interface IConnectorBaseVM
{
    /// <summary>
    /// Gets the bolt or pin.
    /// </summary>
    IConnector Connector { get; }

    Guid ContainerID { get; }

    /// <summary>
    /// Gets the bolt or pin grid.
    /// </summary>
    IFastenerGrid Grid { get; }

    int Id { get; set; }

    /// <summary>
    /// Gets the inner length of shank
    /// </summary>
    double InnerLengthOfShank { get; }

    string Name { get; set; }

    int CompareTo(object obj);

    IPoint3D GetInsertionPoint();

    IRegion3D GetRegion();

    Vector3D GetZAxisDirection();

    void Modify();

    void NotifyAllChanges();
}

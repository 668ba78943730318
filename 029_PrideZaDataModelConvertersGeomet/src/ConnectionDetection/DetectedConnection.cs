using System;
using System.Collections.Generic;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.ConnectionDetection;

/// <summary>
/// One connection found in a physical model: where it lies, the members meeting there with their
/// roles, and the manufacturing components (plates, welds, fasteners, cuts) that belong to it.
/// </summary>
public sealed record DetectedConnection
{
    /// <summary>Identifies the connection in the log; each piece of a split joint gets its own.</summary>
    public Guid Id { get; init; } = Guid.NewGuid();

    /// <summary>The connection point, projected onto the bearing member's centroid axis where that was possible.</summary>
    public Point3D ConnectionPoint { get; init; }

    /// <summary>The point before the projection; null when the point was not projected.</summary>
    public Point3D? UnprojectedPoint { get; init; }

    /// <summary>"J1", "J2", ...; the pieces a joint was split into get "J1.1", "J1.2", ... (see <see cref="DetectedConnectionNames"/>).</summary>
    public string Name { get; init; } = string.Empty;

    public IReadOnlyList<DetectedMember> ConnectedMembers { get; init; } = [];

    public IReadOnlyList<Entity> ManufacturingComponents { get; init; } = [];

    /// <summary>Half size of the cube about the joint in which components were gathered.</summary>
    public double NodeComponentHalfSize { get; init; }
}

/// <summary>
/// A member meeting at a connection, with the role detection gave it there.
/// </summary>
public sealed record DetectedMember
{
    public required Member Member { get; init; }

    public ConnectedElementRole Role { get; init; }

    /// <summary>The member passes through the connection rather than ending there.</summary>
    public bool IsContinuous { get; init; }

    /// <summary>The member that carries the others at the connection (at most one per connection).</summary>
    public bool IsBearing { get; init; }

    /// <summary>
    /// A structural member of the connection: one detection found ending or passing there
    /// (Terminating), one whose role the normalization decided (Framing, Supporting), or one named
    /// so by the caller (Connected, Structural, StructuralMember).
    /// </summary>
    public bool IsStructural => Role is ConnectedElementRole.Terminating or ConnectedElementRole.Framing or ConnectedElementRole.Supporting
        or ConnectedElementRole.Connected or ConnectedElementRole.Structural or ConnectedElementRole.StructuralMember;

    /// <summary>
    /// A member that only stiffens the connection: a piece lying within the node or a stub
    /// (OutOfScope), or one named so by the caller (Intersecting, Stiffening, StiffeningMember).
    /// </summary>
    public bool IsStiffening => Role is ConnectedElementRole.OutOfScope or ConnectedElementRole.Intersecting
        or ConnectedElementRole.Stiffening or ConnectedElementRole.StiffeningMember;
}

/// <summary>
/// The result of a detection run.
/// </summary>
public sealed record ConnectionMapping
{
    /// <summary>The connections kept, in joint order.</summary>
    public IReadOnlyList<DetectedConnection> Connections { get; init; } = [];

    /// <summary>Components that no kept connection took.</summary>
    public IReadOnlyList<Entity> UnassignedManufacturingComponents { get; init; } = [];

    /// <summary>Joints with a single member and no anchor grid, which are not connections.</summary>
    public IReadOnlyList<DetectedConnection> DiscardedSingleMemberConnections { get; init; } = [];
}

/// <summary>
/// Names of detected connections.
/// </summary>
public static class DetectedConnectionNames
{
    /// <summary>The joint with the given 1-based number: "J1".</summary>
    public static string Joint(int number) => "J" + number.ToString(System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// The piece with the given 1-based number of a joint that was split: "J1.2". The part before
    /// the last dot names the node the pieces share.
    /// </summary>
    public static string Piece(string jointName, int number) => jointName + "." + number.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

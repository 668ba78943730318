using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Geometric.Entities;

/// <summary>
/// A connection of the geometric model: the members meeting at a point and the design made for them.
/// </summary>
public record Connection : Entity
{
    public string Name { get; init; }

    public Point3D ReferencePoint { get; init; }

    [Aggregate]
    public EntityList<ConnectedMember> Members
    {
        get => GetRefList<ConnectedMember>();
        init => SetRefList(value);
    }

    [Aggregate]
    public ConnectionDesign? Design
    {
        get => GetRefNullable<ConnectionDesign>();
        init => SetRef(value);
    }

    public ulong? TopologyCode { get; init; }

    public bool BucklingAnalysis { get; init; }

    public string? UserParagraph { get; init; }

    public string? UserParagraphTitle { get; init; }

    public string? UserParagraphSubtitle { get; init; }

    public bool UserParagraphExcluded { get; init; }
}

/*
 * Describes one member of the connection model, adding to MemberBase's force data a name, a
 * cross-section, placement angles and offset, local axes and references to plates of members.
 * Object values go through Entity's GetRefNullable and SetRef instead of fields. Every property is
 * init-only, so a changed member is a new record made with a with expression.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.CrossSections;

namespace PrideZa.DataModel.Connection.Geometry;

/// <summary>
/// A member of the connection model with its cross-section and placement.
/// </summary>
public record Member : MemberBase
{
    public string Name { get; init; }

    public bool IsActive { get; init; }

    [Reference]
    public CrossSection? CrossSection
    {
        // Null when no cross-section has been set, so readers must check it.
        get => GetRefNullable<CrossSection>();
        init => SetRef(value);
    }

    public bool MirrorY { get; init; }

    public bool MirrorZ { get; init; }

    public GeometricType GeometricType { get; init; }

    public MemberDefinitionType DefinedBy { get; init; }

    /// <summary>
    /// Direction (yaw) of the member [rad].
    /// </summary>
    public double Direction { get; init; }

    public double Pitch { get; init; }

    public double Rotation { get; init; }

    public Vector3D Offset { get; init; }

    public MemberAlignment Align { get; init; }

    /// <summary>
    /// AlignedPlate and RelatedPlate each hold a MemberPlateReference: a member, the index of a
    /// plate in that member's cross-section and the side of it.
    /// </summary>
    [Aggregate]
    public MemberPlateReference? AlignedPlate
    {
        get => GetRefNullable<MemberPlateReference>();
        init => SetRef(value);
    }

    [Aggregate]
    public MemberPlateReference? RelatedPlate
    {
        get => GetRefNullable<MemberPlateReference>();
        init => SetRef(value);
    }

    public Vector3D AxisX { get; init; }

    public Vector3D AxisY { get; init; }

    public Vector3D AxisZ { get; init; }

    public ConnectedBy ConnectedBy { get; init; }
}

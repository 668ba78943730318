/*
 * Defines analytical members as immutable records. Member1D groups 1D elements under one
 * cross-section and adds rotation, mirroring, begin and end eccentricities, insertion point and an
 * optional taper. Member2D groups 2D elements and, optionally, 1D members. Linked entities are not
 * held in fields; the base Entity helpers store them under each property's name.
 */
namespace PrideZa.DataModel.Source.Analytical.Entities;

using System.Diagnostics.CodeAnalysis;
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Source.CrossSections;

public record Member1D : Entity, ISourceIdentified
{
    #region ISourceIdentified
    /// <inheritdoc/>
    public string SourceIdToken { get; init; }
    #endregion ISourceIdentified

    public required string Name { get; init; }

    /// <summary>
    /// Stored through SetRefList under the key nameof(Elements), so the getter and init accessor
    /// must keep using the same name to reach the same list.
    /// </summary>
    [Reference]
    public required EntityList<Element1D> Elements
    {
        get => GetRefList<Element1D>(nameof(Elements));
        init => SetRefList<Element1D>(value, nameof(Elements));
    }
    [Reference]
    public required CrossSection CrossSection
    {
        get => GetRef<CrossSection>(nameof(CrossSection));
        init => SetRef<CrossSection>(value, nameof(CrossSection));
    }

    public double RotationLcsX { get; init; }

    public bool MirrorY { get; init; }

    public bool MirrorZ { get; init; }

    public Vector3D EccentricityBegin { get; init; }

    public Vector3D EccentricityEnd { get; init; }

    public EccentricityReference EccentricityReference { get; init; }

    // insertions points
    public InsertionPoints InsertionPoint { get; init; }

    /// <summary>
    /// Unlike the [Reference] links, the taper is marked [Aggregate]; GetRefNullable lets a member
    /// without a taper read as null.
    /// </summary>
    [Aggregate]
    public Taper? Taper
    {
        get => GetRefNullable<Taper>(nameof(Taper));
        init => SetRef<Taper>(value, nameof(Taper));
    }
}

/// <summary>
/// Class representing a 2D member in the project.
/// </summary>
public record Member2D : Entity, ISourceIdentified
{
    #region ISourceIdentified
    /// <inheritdoc/>
    public string SourceIdToken { get; init; }
    #endregion ISourceIdentified

    public required string Name { get; init; }

    [Reference]
    public required EntityList<Element2D> Elements2D
    {
        get => GetRefList<Element2D>(nameof(Elements2D));
        init => SetRefList<Element2D>(value, nameof(Elements2D));
    }

    /// <summary>
    /// Not required, unlike Elements2D, so a 2D member may be created without listing any 1D
    /// members.
    /// </summary>
    [Reference]
    public EntityList<Member1D> Members1D
    {
        get => GetRefList<Member1D>(nameof(Members1D));
        init => SetRefList<Member1D>(value, nameof(Members1D));
    }
}

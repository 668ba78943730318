using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Source.Analytical.Entities;

/// <summary>
/// A one-dimensional element of the analytical model, running from <see cref="StartNode"/> to
/// <see cref="EndNode"/>: a straight <see cref="LineElement"/> or an <see cref="ArcElement"/>.
/// </summary>
public abstract record Element1D : Entity
{
    public string Name { get; init; }

    /// <summary>
    /// Gets the local coordinate system of the element.
    /// </summary>
    public LocalCoordinateSystem LocalCoordinateSystem { get; init; }

    [Reference]
    public Node StartNode
    {
        get => GetRef<Node>();
        init => SetRef(value);
    }

    [Reference]
    public Node EndNode
    {
        get => GetRef<Node>();
        init => SetRef(value);
    }

    /// <summary>
    /// Gets the internal forces computed on the element, when the source model carries results.
    /// </summary>
    [Aggregate]
    public ResultsOnElement? ResultsOnElement
    {
        get => GetRefNullable<ResultsOnElement>();
        init => SetRef(value);
    }
}

/// <summary>
/// A circular arc element through <see cref="NodeOnArc"/>, a node between its ends.
/// </summary>
public record ArcElement : Element1D
{
    [Reference]
    public Node NodeOnArc
    {
        get => GetRef<Node>();
        init => SetRef(value);
    }
}

/// <summary>
/// The structural kind of a 2D element.
/// </summary>
public enum Element2DType
{
    Plate,
    Shell,
    Wall,
}

/// <summary>
/// A two-dimensional element of the analytical model: a planar region of a thickness and a
/// material, with lines and points inside it that the mesh must follow.
/// </summary>
public record Element2D : Entity
{
    public string Name { get; init; }

    /// <summary>
    /// Gets the offset of the element's mid-plane from its region along the region's normal.
    /// </summary>
    public double EccentricityZ { get; init; }

    public Element2DType ElementType { get; init; }

    public Region3D GeometricRegion { get; init; }

    public double Thickness { get; init; }

    public IReadOnlyList<PolyLine3D> InnerLines { get; init; } = [];

    public IReadOnlyList<Point3D> InnerPoints { get; init; } = [];

    [Reference]
    public MaterialBase? Material
    {
        get => GetRefNullable<MaterialBase>();
        init => SetRef(value);
    }
}

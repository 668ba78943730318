/*
 * EN reinforcement given by values: three enums for type, fabrication and ductility class, four
 * doubles, a diagram type and an optional user diagram polygon.
 */
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.Reinforcement;

/// <summary>
/// UserDiagram holds the points of a user-defined stress-strain diagram.
/// </summary>
public record MaterialReinforcementEN : MaterialReinforcement
{
    public ReinforcementType Type { get; init; }

    public Fabrication Fabrication { get; init; }

    public Class Class { get; init; }

    public double Epsuk { get; init; }

    public double CoeffFtkByFyk { get; init; }

    public double Ftk { get; init; }

    public double Fyk { get; init; }

    public DiagramType DiagramType { get; init; }

    /// <summary>
    /// Null when absent; nothing in the record ties it to DiagramType.
    /// </summary>
    public Polygon2D? UserDiagram { get; init; }
}

/*
 * Holds a headed stud's shank and head diameters, its length, an optional stud-grade material and
 * optional user-placed positions.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Materials.HeadedStudGrade;

namespace PrideZa.DataModel.Connection.Anchors;

/// <summary>
/// A headed stud.
/// </summary>
public record HeadedStud : Anchor
{
    public double Diameter { get; init; }

    public double HeadDiameter { get; init; }

    public double AnchorLength { get; init; }

    [Reference]
    public MaterialHeadedStudGrade? Material
    {
        // The material goes through the entity's reference helpers instead of a backing field.
        get => GetRefNullable<MaterialHeadedStudGrade>();
        init => SetRef(value);
    }

    public IReadOnlyList<FastenerPosition>? UserPositions { get; init; }
}

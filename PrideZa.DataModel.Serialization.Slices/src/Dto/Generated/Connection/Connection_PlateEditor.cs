// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Connection.PlateEditor;

namespace PrideZa.DataModel.Serialization.Dto.Connection.PlateEditor;

/// <summary>
/// Holds one arc operation as a value DTO. Its TypeId joins the prefix "connection-" to the type
/// name in kebab case, so ArcOperation gives "connection-arc-operation", and Version 1 matches the
/// _v1 suffix of the class name.
/// </summary>
internal sealed class ArcOperationDto_v1 : ValueDto
{
    public override string TypeId => "connection-arc-operation";

    public override int Version => 1;

    public double Elevation { get; set; }
    public int Edge { get; set; }
    public bool Opposite { get; set; }
}

internal sealed class BevelOperationDto_v1 : ValueDto
{
    public override string TypeId => "connection-bevel-operation";

    public override int Version => 1;

    public double A { get; set; }
    public double B { get; set; }
    /// <summary>
    /// Corners is a list of ints that stays null until set, because the property has no
    /// initializer. The DTO puts no bound or uniqueness rule on the indices it holds.
    /// </summary>
    public List<int> Corners { get; set; }
}

internal sealed class ChamferOperationDto_v1 : ValueDto
{
    public override string TypeId => "connection-chamfer-operation";

    public override int Version => 1;

    public double Value { get; set; }
    public List<int> Corners { get; set; }
}

internal sealed class HoleOperationDto_v1 : ValueDto
{
    public override string TypeId => "connection-hole-operation";

    public override int Version => 1;

    /// <summary>
    /// All shape parameters sit side by side whatever Shape holds, so every DTO carries Radius,
    /// Width, Height, Rotation and PolygonPath together. Nothing in the DTO ties which of them
    /// count to the value of Shape.
    /// </summary>
    public HoleShape Shape { get; set; }
    public double CenterX { get; set; }
    public double CenterY { get; set; }
    public double Radius { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    public double Rotation { get; set; }
    public string PolygonPath { get; set; }
}

internal sealed class NotchOperationDto_v1 : ValueDto
{
    public override string TypeId => "connection-notch-operation";

    public override int Version => 1;

    public double A { get; set; }
    public double B { get; set; }
    public bool Rounding { get; set; }
    public List<int> Corners { get; set; }
}

internal sealed class OffsetOperationDto_v1 : ValueDto
{
    public override string TypeId => "connection-offset-operation";

    public override int Version => 1;

    public double Value { get; set; }
    /// <summary>
    /// Edges is a list of ints, unlike the single int Edge of ArcOperationDto_v1, and it is null
    /// until set.
    /// </summary>
    public List<int> Edges { get; set; }
}

internal sealed class RoundingOperationDto_v1 : ValueDto
{
    public override string TypeId => "connection-rounding-operation";

    public override int Version => 1;

    public bool Opposite { get; set; }
    public double Value { get; set; }
    public List<int> Corners { get; set; }
}

using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Materials.Welding;

/// <summary>
/// A weld laid in runs of Length with Gap between them, between BeginOffset and EndOffset from the
/// ends of the welded edge.
/// </summary>
public record IntermittentWeldData : WeldData
{
    public double Length { get; init; }

    public double Gap { get; init; }

    public double BeginOffset { get; init; }

    public double EndOffset { get; init; }
}

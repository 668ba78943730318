using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

/// <summary>
/// Version 2 record of a weld: version 1 plus the weld lines, the edge part index, the source type name and the
/// intermittent settings (null for a continuous weld).
/// </summary>
internal sealed class WeldDto_v2 : EntityDto
{
    public override string TypeId => "weld";
    public override int Version => 2;

    public int SourceId { get; set; }

    public string OriginalModelId { get; set; }

    public string Name { get; set; }

    public double Thickness { get; set; }

    public Guid? Material { get; set; }

    public ValueDto Start { get; set; }

    public ValueDto End { get; set; }

    public List<Guid> ConnectedParts { get; set; }

    public WeldType WeldType { get; set; }

    public List<ValueDto> Lines { get; set; }

    public int EdgePartIndex { get; set; }

    public string SourceTypeName { get; set; }

    public ValueDto Intermittent { get; set; }
}

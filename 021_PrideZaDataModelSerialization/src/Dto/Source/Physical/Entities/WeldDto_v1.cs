using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

/// <summary>
/// Version 1 record of a weld. Material and the connected parts are kept as Guids; Start and End are nested
/// value records.
/// </summary>
internal sealed class WeldDto_v1 : EntityDto
{
    public override string TypeId => "weld";
    public override int Version => 1;

    public int SourceId { get; set; }

    public string OriginalModelId { get; set; }

    public string Name { get; set; }

    public double Thickness { get; set; }

    public Guid? Material { get; set; }

    public ValueDto Start { get; set; }

    public ValueDto End { get; set; }

    public List<Guid> ConnectedParts { get; set; }

    public WeldType WeldType { get; set; }
}

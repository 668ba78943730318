/*
 * Serialized record of a cut by a work plane, version 1. It stores the modified and cutting
 * objects as nullable ids, plus direction, offset and the extend-before-cut flag.
 */
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class CutByWorkPlaneDto_v1 : EntityDto
{
    public override string TypeId => "cut-by-work-plane";
    public override int Version => 1;

    public int SourceId { get; set; }

    public string OriginalModelId { get; set; }

    public string Name { get; set; }

    public Guid? ModifiedObject { get; set; }

    public Guid? CuttingObject { get; set; }

    public CutOrientation Direction { get; set; }

    public double Offset { get; set; }

    public bool ExtendBeforeCut { get; set; }
}
